/*
 * Loads a file into the byte buffer BMPSi_Data, decodes regions of it into tables or single
 * values, and writes single values back. Each region is described by a Table_Information: offset,
 * byte length, row and column counts and scale factors. OpenFile(string) fills the buffer and
 * keeps the path, so it must succeed before any Get_ or Save_ method indexes the buffer;
 * SaveDatToFile then writes the whole buffer to that path. One shared object is made by initial
 * and returned by instance. Reload_SearchEditText sorts CAMPData's parameter names into four
 * search lists and the knock and ISG dictionaries.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using uint8_t = System.Byte;
using uint16_t = System.UInt16;
using uint32_t = System.UInt32;
using uint64_t = System.UInt64;
using int8_t = System.SByte;
using int16_t = System.Int16;
using int32_t = System.Int32;
using int64_t = System.Int64;
using talteTro;
using talteTro.AMS;

namespace talteTro
{
	public partial class AMPData_Analyze : System.IDisposable
	{
		private bool disposed = false;

		/// <summary>
		/// Consecutive byte codes from 0x00 to 0x0D, one per signal name, no two equal.
		/// </summary>
		public const byte s_RPM = 0x00;
		public const byte s_Cyl1_Eng_AP = 0x01;
		public const byte s_AFR_WBO2_CAL = 0x2;
		public const byte s_TPSX = 0x3;
		public const byte s_T_Eng = 0x4;
		public const byte s_SA = 0x5;
		public const byte s_TPS_Percent = 0x6;
		public const byte s_AFR = 0x07;
		public const byte s_dTPS = 0x08;
		public const byte s_Fuel1 = 0x09;
		public const byte s_InputVarSt = 0x0A;
		public const byte s_Fuel5 = 0x0B;
		public const byte s_Mode3 = 0x0C;
		public const byte s_NBO2AD = 0x0D;

		/// <summary>
		/// Each entry is "Tone#n: " followed by a name; all six names also occur in P_Group.
		/// </summary>
		public static string[] WarmUp_Table = new string[] { "Tone#1: TQ Enrich Temp mapping",
			"Tone#2: Pump Timing mapping", "Tone#3: TQ Limiter Temp Level Down rate",
			"Tone#4: Fuel Pressure mapping", "Tone#5: Fuel Injection Timing mapping",
			"Tone#6: High CLT Retard mapping" };
		/// <summary>
		/// Pairs the same Tone numbers as WarmUp_Table, in the same order, with a text range
		/// written as two hexadecimal values joined by '~'.
		/// </summary>
		public static List<string> WarmUp_ToneList = new List<string> { "Tone#1_E0000600~E000065F", "Tone#2_E0012400~E001245F",
				"Tone#3_E0016300~E001635F", "Tone#4_E0018d00~E0018D5F", "Tone#5_E0012600~E001265F",
				"Tone#6_E0018D60~E0018DBF" };
		/// <summary>
		/// Eight entries in the same label_start~end text form.
		/// </summary>
		public static List<string> WarmUp_MeterList = new List<string> { "Meter#1_E0012460~E00124BF", "Meter#2_E0012500~E001255F",
				"Meter#3_E0012560~E001257F", "Meter#4_E00125C0~E00125FF", "Meter#5_E0016100~E001615F",
				"Meter#6_E0016C00~E0016C9F", "Meter#7_E0016500~E001655F", "Meter#8_E0018640~E00186FF" };

		//This Number of cell contents is depend on which template you selected. If you changed template, the here number must be changed too.
		public const int PID_4CylECU = 196;
		public const int PID_Super2Gold = 136;
		public const int PID_Super2 = 144;
		public const int PID_Super2TMax530 = 150;
		public const int PID_Super2_2Cyl = 153;
		
		public void Dispose()
		{
		}
		// Allow your Dispose method to be called multiple times.
		// Dispose of resources only if Dispose has not yet been called.
		protected virtual void Dispose(bool disposing)
		{
			// disposed is set after the check whatever disposing is, so a second call skips the
			// inner block.
			if (!disposed)
			{
				if (disposing)
				{
				}
			}
			disposed = true;
		}
		
		/// <summary>
		/// Stays null until initial runs; instance() never creates an object itself.
		/// </summary>
		private static AMPData_Analyze _instance = null;
		
		public static AMPData_Analyze instance()
		{
			return _instance;
		}
		
		/// <summary>
		/// Each call builds a new object and replaces any earlier shared one.
		/// </summary>
		public static AMPData_Analyze initial(Form mF)
		{
			return _instance = new AMPData_Analyze(mF);
		}

		private Main MForm;
		public Table_DebugForm Tab_DebugForm;
		public Var_DebugForm Var_DebugForm;
		public string[] EE_TableName;
		public int TableValue_StartRow;
		public int TableValue_EndRow;
		public int KnockValue_StartRow;
		public int KnockValue_EndRow;
		public int ISGValue_StartRow;
		public int ISGValue_EndRow;

		public int amp_Excel_ID;
		public int amp_Product_ID;
		public int amp_Ver_ID;
		public string[] amp_Cal_ID = new string[2];
		public string amp_Note = "";
		public string AMPMark = "";
		public string VehicleManuf = "";
		public string VehicleType = "";
		public string CurAMP_FilePath;
		public string LastCalDate;
		public int LevelCol_idx = 0;

		/// <summary>
		/// Keyed by parameter name; each value is a string array read by MemoryShare_info positions
		/// such as Type, OffsetInfo and the texts from first_Text on.
		/// </summary>
		public Dictionary<string, string[]> Var_Dict;
		public Dictionary<string, string[]> Para_Dict;
		public List<VarInf> LogVarList;
		public Dictionary<int, VarInf> VarInf_Dict;
		public Dictionary<string, string[]> Des_Dict;
		/// <summary>
		/// Filled by AddKnockPara and AddIsgPara; both dictionaries must exist before
		/// Reload_SearchEditText runs, since those methods call ContainsKey and Add on them
		/// directly.
		/// </summary>
		public Dictionary<string, string[]> Knock_Para_Dict;
		public Dictionary<string, string[]> ISG_Para_Dict;
		
		public string[] Scope_item;
		public int[] Scope_VarID;
		public float[] Scope_Value;

		public string[] MemoryShare_ParaList;
		public string[] Auto_Close3D_ParaList;

		/// <summary>
		/// Both names also occur in P_Group; P_Group_v8 keeps only the second.
		/// </summary>
		public readonly string[] P_Group_v7 = new string[]
		{
			"Pump Timing mapping",
			"Fuel Pressure mapping"
		};

		public readonly string[] P_Group_v8 = new string[]
		{
			"Fuel Pressure mapping"
		};

		/// <summary>
		/// Reload_SearchEditText walks CAMPData's P_Group, not this array, when it builds the
		/// parameter list.
		/// </summary>
		public readonly string[] P_Group = new string[]
		{
			"TQ Limiter Temp Level Down rate",
			"TQ Enrich Temp mapping",
			"Pump Timing mapping",
			"Fuel Pressure mapping",
			"Fuel Injection Timing mapping",
			"High CLT Retard mapping",
			"D-Pot: Retard Limiter Temp Level",
			"D-Pot: Enrich Level by Temp",
			"D-Pot: Low Temp High[or Low]/Safety Retard",
			"D-Pot: Retard Limiter Temp Level Down rate"
		};
		
		/// <summary>
		/// Thirty-one names; "RPM Range for Temp Enrich" and "Opaque Active Time Frame" also appear
		/// in Q_Group.
		/// </summary>
		public readonly string[] B_Group = new string[]
		{
			"Engine RPM Non-Active Range",
			"Engine RPM Active Range",
			"Low[or High] RPM Range for Retard",
			"High[or Low] RPM Range for Retard",
			"AFR Range for No Retard",
			"AFR Range for Retard",
			"High[or Low] RPM Retard Value",
			"Low[or High] RPM Retard Value",
			"RPM Range for Temp Enrich",
			"Opaque Active Time Frame",
			"Low[or High] Temp Range for Enrich",
			"High[or Low] Temp Range for Enrich",
			"Enrich Value if Low[or High]Temp & High[or Low] RPM",
			"Enrich Value if Low[or High]Temp & Low[or High] RPM",
			"Enrich Value if High[or Low]Temp & High[or Low] RPM", //Combination of High temp & RPM retard only.
			"Enrich Value if High[or Low]Temp & Low[or High] RPM", //Combination of High temp & RPM retard only.
			"Low[or High] Temp Range for Retard",
			"High[or Low] Temp Range for Retard",
			"Low[or High] Temp Retard Value",
			"High[or Low] Temp Retard Value",
			"Temp Air Bias",
			"Temp CLT Bias",
			"Max TQ Limit Low Temp Range",
			"High[or Low] Air Temp TQ Lim Range",
			"Low[or High] Air Temp TQ Lim Range",
			"High[or Low] CLT Temp TQ Lim Range",
			"Low[or High] CLT Temp TQ Lim Range",
			"Lo RPM_Lowest TQ-Limit Value [Hi Temp]",
			"Up RPM_Lowest TQ-Limit Value [Hi Temp]",
			"Lo RPM_Lowest TQ-Limit Value [Lo Temp]",
			"Up RPM_Lowest TQ-Limit Value [Lo Temp]"

		};
		
		/// <summary>
		/// Twenty-four names; "HiRPM, Lo Temp Enrich Value " ends with a space, so an exact key
		/// lookup must include it.
		/// </summary>
		public readonly string[] Q_Group = new string[]
		{
			"Non-Active Engine RPM Threshold",
			"Non-Active Counter Limit",
			"Low[or High]RPM Active Threshold",
			"High[or Low]RPM Active Threshold",
			"AFR Difference Active Threshold",
			"AFR Difference Off Threshold",
			"High[or Low]RPM,Lean Retard rate",
			"Low[or High]RPM,Lean Retard rate",
			"High[or Low]RPM,Rich Retard rate",
			"Low[or High]RPM,Rich Retard rate",
			"Target AFR Value",
			"Disable/Enable AFR Control",
			"RPM Range for Temp Enrich",
			"Opaque Active Time Frame",
			"Lo Temp Threshold for Temp Enrich",
			"Hi Temp Threshold for Temp Enrich",
			"LoRPM, Hi Temp Enrich Value",
			"LoRPM, Lo Temp Enrich Value",
			"HiRPM, Hi Temp Enrich Value",
			"HiRPM, Lo Temp Enrich Value ",
			"High[or Low]Temp High[or Low]RPM Bias",
			"High[or Low]Temp Low[or High]RPM Bias",
			"Low[or High]Temp High[or Low]RPM Bias",
			"Low[or High]Temp Low[or High]RPM Bias"
		};

		public readonly string[] Knock_Group = new string[]
		{
			"Arm Knock Learn at Pump Change Thresh",
			"KnockLearn DutyCycle Accelerate Rate",
			"KnockLearn DutyCycle Decelerate Rate",
			"KnockLearn High AFR Fuel Limit(atm)",
			"KnockLearn Low AFR Fuel Limit(atm)",
			"Knock Sensor-1 Advance Threshold",
			"Knock Sensor-1 Retard Threshold",
			"Learn Up KnockLrn Bins",
			"Learn Dn KnockLrn Bins"
		};

		public readonly string[] DragRacing_Group = new string[]
		{
			"D-R(Sp): Enable/Disable Pit Speed Threshold",
			"D-R(Sp): Pit Speed Threshold",
			"D-R(Sp): Rev.Gear.Judge Spd Threshold",
			"D-R(Sp): SA Limiter when Retard Gear",
			"D-R(RPM): Enable/Disable Cut the Injection",
			"D-R(RPM): Ignition Retard Only",
			"D-R(RPM): Release Launch-CTRL-RPM",
			"D-R(RPM): Launch-CTRL-RPM",
			"D-R: Number of Cut Injection",
			"D-R: Cut-Time Length Threshold",
			"D-R: Inj Cut Time Length",
			"D-R: Enable/Disable Boost-Cut"
		};

		public readonly string[] ByPass_GearSetting = new string[]
		{
			"Gear Position",
			"Gear Ratio"
		};

		public int SelectCal_Threshold = 3;
		
		public AMPData_Analyze(Form mF)
		{
			// Row bounds: table values span rows 10 to 18, while knock and ISG values both start
			// and end at row 19.
			TableValue_StartRow = 10;
			TableValue_EndRow = 18;
			KnockValue_StartRow = 19;
			KnockValue_EndRow = 19;
			ISGValue_StartRow = 19;
			ISGValue_EndRow = 19;
			// The cast throws InvalidCastException if mF is not a Main.
			MForm = (Main)mF;
			// The parameterless OpenFile only returns true, so BMPSi_Data is loaded by a later
			// OpenFile(string) call.
			OpenFile();
		}
		
		public bool OpenFile()
		{
			return true;
		}
		
		public bool OpenFile(string Fpath)
		{
			// Any read failure, such as a missing file or denied access, returns false and leaves
			// BMPSi_Data and CurAMP_FilePath as they were.
			try
			{
				BMPSi_Data = System.IO.File.ReadAllBytes(Fpath);
			}
			catch (System.Exception)
			{
				return false;
			}
			// The path is kept only after a successful read, so SaveDatToFile writes to the last
			// file that loaded.
			CurAMP_FilePath = Fpath;
			return true;
		}
		
		private void Reload_SearchEditText()
		{
			// All four lists are rebuilt on each call, so entries from an earlier call are
			// dropped.
			main_searchEdit_src = new List<string>();
			parameters_searchEdit_src = new List<string>();
			Knock_parameters_searchEdit_src = new List<string>();
			ISG_parameter_searchEdit_src = new List<string>();

			AMPData = CAMPData.instance();
			namesFilter searchNamesfilter = new namesFilter(AMPData.Para_Dict, false);

			// Each name is routed. Names in RangeTableNames go to the knock dictionary. Names in
			// TableCategoryName go to both the knock and ISG dictionaries and stay out of the main
			// list. Any other name joins the main list only if its OffsetInfo slot is not "NA".
			foreach (KeyValuePair<string, string[]> D in searchNamesfilter.FilterDict)
			{
				//knock
				if (searchNamesfilter.RangeTableNames.Contains(D.Key))
				{
					AddKnockPara(D);
				}

				// A name in both RangeTableNames and TableCategoryName reaches AddKnockPara twice;
				// its ContainsKey check keeps one entry.
				if (TableCategoryName.ContainsKey(D.Key))
				{
					AddKnockPara(D);
					AddIsgPara(D);
				}
				else
				{
					if (D.Value[(int)MemoryShare_info.OffsetInfo] != "NA")
					{
						main_searchEdit_src.Add(D.Key);
						// Texts are appended only when the array is longer than no_Text, taken
						// from first_Text on, so the main list mixes names with their texts.
						if (D.Value.Length > (int)MemoryShare_info.no_Text)
							main_searchEdit_src.AddRange(D.Value.Skip((int)MemoryShare_info.first_Text));
					}
				}
			}

			// Only P_Group names that are Para_Dict keys are kept, in P_Group order.
			foreach (string k in AMPData.P_Group)
			{
				if (AMPData.Para_Dict.ContainsKey(k))
				{
					parameters_searchEdit_src.Add(k);
				}
			}

			// Same rule for the knock names: CAMPData's Knock_Group order, filtered by its
			// Para_Dict.
			foreach (var k in AMPData.Knock_Group)
				if (AMPData.Para_Dict.ContainsKey(k))
				{
					Knock_parameters_searchEdit_src.Add(k);
				}
			
			// Reads CAMPData's ISG_Para_Dict, not the one AddIsgPara fills above; Skip past the
			// end of a short array adds nothing.
			foreach (var k in AMPData.ISG_Para_Dict)
			{
				if (k.Value[(int)MemoryShare_info.OffsetInfo] != "NA")
				{
					ISG_parameter_searchEdit_src.Add(k.Key);
					ISG_parameter_searchEdit_src.AddRange(k.Value.Skip((int)MemoryShare_info.first_Text));
				}
			}
		}
		
		private void Get_AMP_ID(string[] Ldata)
		{
		}

		public string Get_AMP_CalID()
		{
			return "";
		}

		private string getStringNumber(int Value, int length)
		{
			return "";
		}
		
		public uint8_t LoadValue_D1End_Inj_Angle()
		{
			return 0;
		}

		public void Get_TableValue(string Tname, Table_Information Tinf, ref DataGridView dgv, ref int Tvalue_startrow)
		{
		}

		public double Get_K_TableValue(string Tname, Table_Information Tinf, ref int Tvalue_startrow)
		{
			// Copies Tinf.Length bytes from Tinf.Offset; a region past the end of BMPSi_Data
			// throws IndexOutOfRangeException.
			byte[] BMP_Data_temp = new byte[Tinf.Length];
			double tempval = 0;
			for (int l = 0; l < Tinf.Length; l++)
			{
				BMP_Data_temp[l] = BMPSi_Data[Tinf.Offset + l];
			}
			tempval = 0;
			// Lengths other than 1, 2 and 4 return 0.
			switch (Tinf.Length)
			{
				case 1:
					// One byte is read signed: 0xFE gives -2.
					tempval = (sbyte)BMP_Data_temp[0];
					break;
				case 2:
					{
						// Only the top bit of byte 0 carries the sign and byte 1 is the value:
						// 0x80 0xFE gives 0xFFFFFFFE, which is -2, and 0x00 0xFE gives 254.
						if ((BMP_Data_temp[0] & 0x80) == 0x80) tempval = BMP_Data_temp[1] | unchecked((int)0xFFFFFF00);
						else tempval = BMP_Data_temp[1];
					}
					break;
				case 4:
					{
						// Bytes 1 to 3 form a 24-bit value, low byte first, and the top bit of
						// byte 0 fills the upper byte with ones: 0x80 0x01 0x00 0x00 gives
						// 0xFF000001, which is -16777215.
						if ((BMP_Data_temp[0] & 0x80) == 0x80) tempval = (BMP_Data_temp[3] << 16) | (BMP_Data_temp[2] << 8) | (BMP_Data_temp[1]) | unchecked((int)0xFF000000);
						else tempval = (BMP_Data_temp[3] << 16) | (BMP_Data_temp[2] << 8) | (BMP_Data_temp[1]);
					}
					break;
			}
			return tempval;
		}

		public float[][] Get_TableValue(Table_Information Tinf)
		{
			int rows = 1;
			int cols = 1;
			byte[] BMP_Data_temp = new byte[Tinf.Length];
			float[][] tempval;
			for (int l = 0; l < Tinf.Length; l++)
			{
				BMP_Data_temp[l] = BMPSi_Data[Tinf.Offset + l];
			}
			// The result is indexed [column][row]: Tinf.Cols arrays of Tinf.Rows floats, all 0
			// until filled.
			tempval = new float[Tinf.Cols][];
			for (int n = 0; n < Tinf.Cols; n++)
				tempval[n] = new float[Tinf.Rows];
			// The byte length picks the layout; any other length returns the zero-filled array.
			switch (Tinf.Length)
			{
				// Twelve bytes hold only a row axis of signed 16-bit values, low byte first: 0x34
				// 0xFF gives 0xFF34, widened to -204 before scaling.
				case 12:
					{
						int offset = 0;
						for (int j = 0; j < Tinf.Rows; j++)
						{
							int tempdata = BMP_Data_temp[offset] | (BMP_Data_temp[offset + 1] << 8);
							if ((BMP_Data_temp[offset + 1] & 0x80) == 0x80) tempdata = tempdata | unchecked((int)0xFFFF0000);
							offset += 2;
							// Scaling is value * Mulv / Divv - Offv; with Mulv 1, Divv 10 and Offv
							// 40, a raw 500 gives 10.
							tempval[0][j] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
						}
					} break;
				// All values are 16-bit: row axis, then column axis, then Rows × Cols cells row by
				// row. That needs Rows + Cols + Rows × Cols values, and 74 bytes hold 37, so a
				// larger table throws IndexOutOfRangeException.
				case 74:
					{
						int offset = 0;
						for (int j = 0; j < Tinf.Rows; j++)
						{
							int tempdata = BMP_Data_temp[offset] | (BMP_Data_temp[offset + 1] << 8);
							if ((BMP_Data_temp[offset + 1] & 0x80) == 0x80) tempdata = tempdata | unchecked((int)0xFFFF0000);
							offset += 2;
							tempval[0][j] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
						}
						for (int i = 0; i < Tinf.Cols; i++)
						{
							int tempdata = BMP_Data_temp[offset] | (BMP_Data_temp[offset + 1] << 8);
							if ((BMP_Data_temp[offset + 1] & 0x80) == 0x80) tempdata = tempdata | unchecked((int)0xFFFF0000);
							offset += 2;
							// Column axis values use the horizontal factors Mulh, Divh and Offh.
							tempval[i][0] = tempdata * Tinf.Mulh / Tinf.Divh - Tinf.Offh;
						}
						for (rows = 0; rows < Tinf.Rows; rows++)
						{
							for (cols = 0; cols < Tinf.Cols; cols++)
							{
								int tempdata = BMP_Data_temp[offset] | (BMP_Data_temp[offset + 1] << 8);
								if ((BMP_Data_temp[offset + 1] & 0x80) == 0x80) tempdata = tempdata | unchecked((int)0xFFFF0000);
								offset += 2;
								tempval[cols][rows] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
							}
						}
					} break;
				case 1:
					{
						// A single signed byte: 0xF6 is -10 before scaling.
						tempval[0][0] = (sbyte)BMP_Data_temp[0] * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
					} break;
				case 36:
					{
						// All bytes in this case are read unsigned. With Rows other than 2, row
						// axis values and cells take one byte each, and each column axis value is
						// the first byte of a two-byte slot. Rows 4 and Cols 5 use 4 + 10 + 20 =
						// 34 bytes.
						if (Tinf.Rows != 2)
						{
							int offset = 0; ;
							for (int j = 0; j < Tinf.Rows; j++)
							{
								int tempdata = BMP_Data_temp[offset++];
								tempval[0][j] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
							}
							for (int i = 0; i < Tinf.Cols; i++)
							{
								int tempdata = BMP_Data_temp[offset];
								offset += 2;
								tempval[i][0] = tempdata * Tinf.Mulh / Tinf.Divh - Tinf.Offh;
							}
							for (rows = 0; rows < Tinf.Rows; rows++)
							{
								for (cols = 0; cols < Tinf.Cols; cols++)
								{
									int tempdata = BMP_Data_temp[offset++];
									tempval[cols][rows] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
								}
							}
						}
						else
						{
							// With Rows equal to 2 the slots swap: the row axis uses two-byte
							// slots and the column axis single bytes, so Cols 8 uses 4 + 8 + 16 =
							// 28 bytes.
							int offset = 0;
							for (int j = 0; j < Tinf.Rows; j++)
							{
								int tempdata = BMP_Data_temp[offset];
								offset += 2;
								tempval[0][j] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
							}
							for (int i = 0; i < Tinf.Cols; i++)
							{
								int tempdata = BMP_Data_temp[offset++];
								tempval[i][0] = tempdata * Tinf.Mulh / Tinf.Divh - Tinf.Offh;
							}
							for (rows = 0; rows < Tinf.Rows; rows++)
							{
								for (cols = 0; cols < Tinf.Cols; cols++)
								{
									int tempdata = BMP_Data_temp[offset++];
									tempval[cols][rows] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
								}
							}
						}
					} break;
				case 52:
					{
						// Row axis, column axis and cells are one unsigned byte each, read in that
						// order.
						int offset = 0;
						for (int j = 0; j < Tinf.Rows; j++)
						{
							int tempdata = BMP_Data_temp[offset++];
							tempval[0][j] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
						}
						for (int i = 0; i < Tinf.Cols; i++)
						{
							int tempdata = BMP_Data_temp[offset++];
							tempval[i][0] = tempdata * Tinf.Mulh / Tinf.Divh - Tinf.Offh;
						}
						for (rows = 0; rows < Tinf.Rows; rows++)
						{
							for (cols = 0; cols < Tinf.Cols; cols++)
							{
								int tempdata = BMP_Data_temp[offset++];
								tempval[cols][rows] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
							}
						}
					} break;
				case 20:
					{
						// Same one-byte layout as length 52; Rows 4 and Cols 3 use 4 + 3 + 12 = 19
						// of the 20 bytes.
						int offset = 0;
						for (int j = 0; j < Tinf.Rows; j++)
						{
							int tempdata = BMP_Data_temp[offset++];
							tempval[0][j] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
						}
						for (int i = 0; i < Tinf.Cols; i++)
						{
							int tempdata = BMP_Data_temp[offset++];
							tempval[i][0] = tempdata * Tinf.Mulh / Tinf.Divh - Tinf.Offh;
						}
						for (rows = 0; rows < Tinf.Rows; rows++)
						{
							for (cols = 0; cols < Tinf.Cols; cols++)
							{
								int tempdata = BMP_Data_temp[offset++];
								tempval[cols][rows] = tempdata * Tinf.Mulv / Tinf.Divv - Tinf.Offv;
							}
						}
					} break;

			}
			return tempval;
		}

		public uint8_t[][] Get_Raw_TableValue(Table_Information Tinf)
		{
			uint8_t[][] tempval;
			// Reads BMPSi_Data directly at Tinf.Offset + offset and returns bytes without scaling.
			int offset = 0;
			tempval = new uint8_t[Tinf.Cols][];
			for (int n = 0; n < Tinf.Cols; n++)
				tempval[n] = new byte[Tinf.Rows];
			// Same layouts as Get_TableValue, but a two-byte slot yields only its first, low byte:
			// 0x0134, stored as 0x34 0x01, comes back as 0x34. There is no length-1 case, so such
			// a region returns zeros.
			switch (Tinf.Length)
			{
				case 12:
					{
						for (int j = 0; j < Tinf.Rows; j++)
						{
							uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset];
							offset += 2;
							tempval[0][j] = tempdata;
						}
					} break;
				case 74:
					{
						for (int j = 0; j < Tinf.Rows; j++)
						{
							uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset];
							offset += 2;
							tempval[0][j] = tempdata;
						}
						for (int i = 0; i < Tinf.Cols; i++)
						{
							uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset];
							offset += 2;
							tempval[i][0] = tempdata;
						}
						for (int rows = 0; rows < Tinf.Rows; rows++)
						{
							for (int cols = 0; cols < Tinf.Cols; cols++)
							{
								uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset];
								offset += 2;
								tempval[cols][rows] = tempdata;
							}
						}
					} break;
				case 36:
					{
						if (Tinf.Rows != 2)
						{
							for (int j = 0; j < Tinf.Rows; j++)
							{
								uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
								tempval[0][j] = tempdata;
							}
							for (int i = 0; i < Tinf.Cols; i++)
							{
								uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset];
								offset += 2;
								tempval[i][0] = tempdata;
							}
							for (int rows = 0; rows < Tinf.Rows; rows++)
							{
								for (int cols = 0; cols < Tinf.Cols; cols++)
								{
									uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
									tempval[cols][rows] = tempdata;
								}
							}
						}
						else
						{
							for (int j = 0; j < Tinf.Rows; j++)
							{
								uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset];
								offset += 2;
								tempval[0][j] = tempdata;
							}
							for (int i = 0; i < Tinf.Cols; i++)
							{
								uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
								tempval[i][0] = tempdata;
							}
							for (int rows = 0; rows < Tinf.Rows; rows++)
							{
								for (int cols = 0; cols < Tinf.Cols; cols++)
								{
									uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
									tempval[cols][rows] = tempdata;
								}
							}
						}
					} break;
				case 52:
					{
						for (int j = 0; j < Tinf.Rows; j++)
						{
							uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
							tempval[0][j] = tempdata;
						}
						for (int i = 0; i < Tinf.Cols; i++)
						{
							uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
							tempval[i][0] = tempdata;
						}
						for (int rows = 0; rows < Tinf.Rows; rows++)
						{
							for (int cols = 0; cols < Tinf.Cols; cols++)
							{
								uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
								tempval[cols][rows] = tempdata;
							}
						}
					} break;
				case 20:
					{
						for (int j = 0; j < Tinf.Rows; j++)
						{
							uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
							tempval[0][j] = tempdata;
						}
						for (int i = 0; i < Tinf.Cols; i++)
						{
							uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
							tempval[i][0] = tempdata;
						}
						for (int rows = 0; rows < Tinf.Rows; rows++)
						{
							for (int cols = 0; cols < Tinf.Cols; cols++)
							{
								uint8_t tempdata = BMPSi_Data[Tinf.Offset + offset++];
								tempval[cols][rows] = tempdata;
							}
						}
					} break;
			}
			return tempval;
		}

		public uint8_t[][] Get_RawISG_TableValue(Table_Information Tinf)
		{
			int rows = 1;
			int cols = 1;
			byte[] BMP_Data_temp = new byte[Tinf.Length];
			uint8_t[][] tempval;
			for (int l = 0; l < Tinf.Length; l++)
			{
				BMP_Data_temp[l] = BMPSi_Data[Tinf.Offset + l];
			}
			tempval = new uint8_t[Tinf.Cols][];
			for (int n = 0; n < Tinf.Cols; n++)
				tempval[n] = new byte[Tinf.Rows];
			switch (Tinf.Length)
			{
				// Only a length of 180 is decoded; any other length returns the zero-filled array.
				case 180:
					{
						int offset = 0;
						// Reads Rows - 1 two-byte slots into column 0, keeping the first byte of
						// each.
						for (int j = 0; j < Tinf.Rows - 1; j++)
						{
							tempval[0][j] = BMP_Data_temp[offset];
							offset += 2;
						}
						// Cols - 1 single bytes go into row 0 of columns 0 to Cols - 2.
						for (int i = 0; i < Tinf.Cols - 1; i++)
						{
							tempval[i][0] = BMP_Data_temp[offset];
							offset += 1;
						}
						// Column 8 is indexed directly, so the table needs at least 9 columns.
						// These two bytes fill rows 1 and 0 of that column, in that order.
						tempval[8][0] = BMP_Data_temp[offset + 1];
						// The added term masks a byte with 0xFF00, which is always 0, so row 1
						// gets the byte at offset itself.
						tempval[8][1] = (byte)(((BMP_Data_temp[offset] >> 0) & 0xff) + ((BMP_Data_temp[offset + 1]) & 0xff00));
						offset += 2;
						// Cells fill rows 2 onward, one byte each across all Tinf.Cols columns, so
						// the values placed in rows 0 and 1 stay.
						for (rows = 2; rows < Tinf.Rows; rows++)
						{
							for (cols = 0; cols < Tinf.Cols; cols++)
							{
								tempval[cols][rows] = BMP_Data_temp[offset];
								offset += 1;
							}
						}
					} break;
			}
			return tempval;
		}
		
		public int Get_K_BitValue(string Tname, Table_Information Tinf, ref DataGridView dgv, ref int Tvalue_startrow)
		{

			byte[] BMP_Data_temp = new byte[Tinf.Length];
			int tempval = 0;
			for (int l = 0; l < Tinf.Length; l++)
			{
				BMP_Data_temp[l] = BMPSi_Data[Tinf.Offset + l];
			}
			tempval = 0;
			switch (Tinf.Length)
			{
				case 1:
					// Unlike Get_K_TableValue, a single byte is read unsigned: 0xFE gives 254; the
					// two- and four-byte cases decode the same way.
					tempval = BMP_Data_temp[0];
					break;
				case 2:
					{
						if ((BMP_Data_temp[0] & 0x80) == 0x80) tempval = BMP_Data_temp[1] | unchecked((int)0xFFFFFF00);
						else tempval = BMP_Data_temp[1];
					}
					break;
				case 4:
					{
						if ((BMP_Data_temp[0] & 0x80) == 0x80) tempval = (BMP_Data_temp[3] << 16) | (BMP_Data_temp[2] << 8) | (BMP_Data_temp[1]) | unchecked((int)0xFF000000);
						else tempval = (BMP_Data_temp[3] << 16) | (BMP_Data_temp[2] << 8) | (BMP_Data_temp[1]);
					}
					break;
			}
			return tempval;
		}
		
		public void Save_TableValue(string Tname, Table_Information Tinf, ref DataGridView dgv, int startrow)
		{
		}

		public void Save_TableValue(Table_Information Tinf, ref float[][] TableValue)
		{

		}

		public void Save_TableValue(Table_Information Tinf, ref float KValue)
		{
			// The encoded bytes replace Tinf.Length bytes of BMPSi_Data at Tinf.Offset; only the
			// buffer changes until SaveDatToFile runs.
			byte[] BMP_Data_temp = new byte[Tinf.Length];
			int tempdata = 0;
			// For a length other than 1, 2 or 4 the bytes stay zero, and those zeros are written.
			switch (Tinf.Length)
			{
				case 1:
					{
						// The cast truncates toward zero, so 3.9 is stored as 3 and -2.7 as -2;
						// only the low byte is kept, so 300 becomes 44.
						tempdata = (int)(KValue);
						BMP_Data_temp[0] = (byte)(tempdata & 0xff);

					} break;

				case 2:
					{
						tempdata = (int)(KValue);
						// Two bytes are stored high byte first, as Get_K_TableValue reads them: -2
						// becomes 0xFF 0xFE.
						BMP_Data_temp[0] = (byte)((tempdata >> 8) & 0xff);
						BMP_Data_temp[1] = (byte)((tempdata >> 0) & 0xff);
					}
					break;
				case 4:
					{
						tempdata = (int)(KValue);
						// The high byte first, then the low three bytes low first, as Get_K_TableValue
						// reads them: -1 becomes FF FF FF FF, and 66051 becomes 00 03 02 01.
						BMP_Data_temp[0] = (byte)((tempdata >> 24) & 0xff);
						BMP_Data_temp[1] = (byte)((tempdata >> 0) & 0xff);
						BMP_Data_temp[2] = (byte)((tempdata >> 8) & 0xff);
						BMP_Data_temp[3] = (byte)((tempdata >> 16) & 0xff);
					}
					break;
			}

			for (int l = 0; l < Tinf.Length; l++)
				BMPSi_Data[Tinf.Offset + l] = BMP_Data_temp[l];
		}

		public void Save_K_BitValue(string Tname, Table_Information Tinf, int Kvalue, int startrow)
		{

			uint8_t[] BMP_Data_temp = new uint8_t[Tinf.Length];
			int tempdata = 0;
			switch (Tinf.Length)
			{
				case 1:
					{
						tempdata = Kvalue;
						// Only the low byte of Kvalue is kept: 256 is stored as 0 and -1 as 0xFF.
						BMP_Data_temp[0] = (byte)(tempdata & 0xff);

					} break;

				case 2:
					{
						
					}
					break;
				case 4:
					{
						
					}
					break;
			}

			for (int l = 0; l < Tinf.Length; l++)
				BMPSi_Data[Tinf.Offset + l] = BMP_Data_temp[l];
		}

		public void Save_GearRange_Value(string Tname, int Kvalue)
		{
		}

		public int B12CellValueToInternal(float cellvalue, Table_Information Tinf)
		{
			return 0;
		}
		
		public long B4CellValueToInternal(double cellvalue, Table_Information Tinf)
		{
			return 0;
		}
		
		public VarInf getVarInf(string varname)
		{
			// First throws InvalidOperationException when no VarName matches; with duplicates the
			// earliest in LogVarList is returned.
			return LogVarList.First(v=>v.VarName==varname);
		}
		
		public void setMonitorValue(uint8_t[] bytedata)
		{
		}
		
		public void SaveDatToFile()
		{
			// Writes the whole current buffer, including edits from the Save_ methods, over the
			// file last loaded; if no file was loaded the path is null and WriteAllBytes throws.
			System.IO.File.WriteAllBytes(CurAMP_FilePath, BMPSi_Data);
		}
		
		public int FindStartRowOfTableValue(string Pname)
		{
			return 0;
		}
		
		public ArrayList GetFlashTableArray()
		{
			return new ArrayList();
		}
		
		public bool Check_IsROMTable(Table_Information Tinf)
		{
			return true;
		}
		
		public string[] GetSeleCalItem(string EndPara)
		{
			return new string[]{""};
		}
		
		private void AddKnockPara(KeyValuePair<string, string[]> D)
		{
			// Entries whose Type slot is "#" are skipped, and an existing key is never replaced,
			// so the first array seen for a name is kept.
			if (D.Value[(int)MemoryShare_info.Type] != "#")
			{
				if (Knock_Para_Dict.ContainsKey(D.Key) == false) Knock_Para_Dict.Add(D.Key, D.Value);
			}
		}
		
		private void AddIsgPara(KeyValuePair<string, string[]> D)
		{
			// Same rule as AddKnockPara, applied to ISG_Para_Dict.
			if (D.Value[(int)MemoryShare_info.Type] != "#")
			{
				if (ISG_Para_Dict.ContainsKey(D.Key) == false) ISG_Para_Dict.Add(D.Key, D.Value);
			}
		}
		
	}
}
