// Stand-in for National Instruments Measurement Studio: the one gauge type that Main declares,
// as a plain control. The real library is served by no package registry.
namespace NationalInstruments.UI.WindowsForms
{
    public class Meter : System.Windows.Forms.Control
    {
    }
}
