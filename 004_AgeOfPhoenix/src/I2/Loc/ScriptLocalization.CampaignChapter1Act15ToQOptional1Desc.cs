/*
 * Serves campaign and quest text as read-only static string properties. Each property passes one
 * fixed key to ScriptLocalization.Get and returns what that call gives back. Every key is the
 * literal prefix "Campaign/" followed by the property's own name, so the nested Campaign class
 * mirrors the key's first segment and each property name mirrors the rest. Nothing is cached or
 * stored here: each read does a fresh lookup, so this code keeps no state between calls and needs
 * no call order. Properties are listed in ordinal order of their keys, which is why two-digit act
 * numbers come ahead of single-digit ones.
 */
namespace I2.Loc
{
	public static partial class ScriptLocalization
	{
		public static partial class Campaign
		{
			/// <summary>
			/// A getter-only property with no backing field. Callers read it like a constant, but
			/// each access runs Get again. A string already copied into a local, a field or a label
			/// keeps the text it had when it was read and does not change by itself, because .NET
			/// strings are immutable.
			/// </summary>
			public static string Chapter1_Act15_Task_Short
			{
				get
				{
					// The key literal has to stay equal to "Campaign/" plus the property name. If
					// the property is renamed without editing the literal, or the reverse, the two
					// drift apart and the property asks for an entry its name no longer describes,
					// with no compiler error to catch it.
					return ScriptLocalization.Get("Campaign/Chapter1_Act15_Task_Short");
				}
			}

			/// <summary>
			/// From Act16 on, each Chapter1 act shown has four entries in the order _Desc, _Name,
			/// _Task, _Task_Short. That is plain ordinal order of the suffixes: 'D' &lt; 'N' &lt;
			/// 'T', and "_Task" is a prefix of "_Task_Short", so the shorter key sorts first.
			/// </summary>
			public static string Chapter1_Act16_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act16_Desc");
				}
			}

			public static string Chapter1_Act16_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act16_Name");
				}
			}

			public static string Chapter1_Act16_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act16_Task");
				}
			}

			/// <summary>
			/// _Task_Short and _Task are separate keys that differ only in their suffix. Editing
			/// the text behind one leaves the other as it was, so the short and long forms have to
			/// be kept consistent by hand.
			/// </summary>
			public static string Chapter1_Act16_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act16_Task_Short");
				}
			}

			/// <summary>
			/// To add an act, copy a four-property block and change the act number in both the
			/// property names and the key literals. Then place it where ordinal order puts it:
			/// Act17 sits between Act16 and Act18 because '7' falls between '6' and '8' at the
			/// first differing character.
			/// </summary>
			public static string Chapter1_Act17_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act17_Desc");
				}
			}

			public static string Chapter1_Act17_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act17_Name");
				}
			}

			public static string Chapter1_Act17_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act17_Task");
				}
			}

			public static string Chapter1_Act17_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act17_Task_Short");
				}
			}

			public static string Chapter1_Act18_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act18_Desc");
				}
			}

			public static string Chapter1_Act18_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act18_Name");
				}
			}

			public static string Chapter1_Act18_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act18_Task");
				}
			}

			public static string Chapter1_Act18_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act18_Task_Short");
				}
			}

			/// <summary>
			/// Act19 comes before Act1 further down. Comparing "Chapter1_Act19_Desc" with
			/// "Chapter1_Act1_Desc" character by character, the first difference is '9' (0x39)
			/// against '_' (0x5F), and the lower code sorts first.
			/// </summary>
			public static string Chapter1_Act19_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act19_Desc");
				}
			}

			public static string Chapter1_Act19_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act19_Name");
				}
			}

			public static string Chapter1_Act19_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act19_Task");
				}
			}

			public static string Chapter1_Act19_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act19_Task_Short");
				}
			}

			/// <summary>
			/// Act1 sits between Act19 and Act20 for the same reason. "Act1_" loses to any "Act1"
			/// followed by a digit, because '_' is above every digit, but it beats "Act20" at the
			/// fourth character, since '1' is below '2'.
			/// </summary>
			public static string Chapter1_Act1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act1_Desc");
				}
			}

			public static string Chapter1_Act1_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act1_Name");
				}
			}

			public static string Chapter1_Act1_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act1_Task");
				}
			}

			public static string Chapter1_Act1_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act1_Task_Short");
				}
			}

			/// <summary>
			/// Acts 20 to 22 follow Act1 and come before Act2. At the character after "Act2", each
			/// of these has a digit while "Act2_" has '_', and every digit sorts below '_'.
			/// </summary>
			public static string Chapter1_Act20_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act20_Desc");
				}
			}

			public static string Chapter1_Act20_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act20_Name");
				}
			}

			public static string Chapter1_Act20_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act20_Task");
				}
			}

			public static string Chapter1_Act20_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act20_Task_Short");
				}
			}

			public static string Chapter1_Act21_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act21_Desc");
				}
			}

			public static string Chapter1_Act21_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act21_Name");
				}
			}

			public static string Chapter1_Act21_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act21_Task");
				}
			}

			public static string Chapter1_Act21_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act21_Task_Short");
				}
			}

			/// <summary>
			/// Act22 closes the run of two-digit Chapter1 acts that sort ahead of Act2. A new
			/// two-digit act in the twenties would go after this block and before
			/// Chapter1_Act2_Desc.
			/// </summary>
			public static string Chapter1_Act22_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act22_Desc");
				}
			}

			public static string Chapter1_Act22_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act22_Name");
				}
			}

			public static string Chapter1_Act22_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act22_Task");
				}
			}

			public static string Chapter1_Act22_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act22_Task_Short");
				}
			}

			/// <summary>
			/// From Act2 through Act9 the single-digit acts run in numeric order, because when each
			/// number has one digit, ordinal and numeric order agree.
			/// </summary>
			public static string Chapter1_Act2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act2_Desc");
				}
			}

			public static string Chapter1_Act2_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act2_Name");
				}
			}

			public static string Chapter1_Act2_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act2_Task");
				}
			}

			public static string Chapter1_Act2_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act2_Task_Short");
				}
			}

			public static string Chapter1_Act3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act3_Desc");
				}
			}

			public static string Chapter1_Act3_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act3_Name");
				}
			}

			public static string Chapter1_Act3_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act3_Task");
				}
			}

			public static string Chapter1_Act3_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act3_Task_Short");
				}
			}

			/// <summary>
			/// Every getter is static and reads no field, so this code shares no state between
			/// callers on any thread. Whatever threading rules apply are those of Get, which every
			/// property here calls in the same way.
			/// </summary>
			public static string Chapter1_Act4_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act4_Desc");
				}
			}

			public static string Chapter1_Act4_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act4_Name");
				}
			}

			public static string Chapter1_Act4_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act4_Task");
				}
			}

			public static string Chapter1_Act4_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act4_Task_Short");
				}
			}

			public static string Chapter1_Act5_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act5_Desc");
				}
			}

			public static string Chapter1_Act5_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act5_Name");
				}
			}

			public static string Chapter1_Act5_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act5_Task");
				}
			}

			public static string Chapter1_Act5_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act5_Task_Short");
				}
			}

			/// <summary>
			/// Each act block holds exactly four properties. Chapter1 contributes 65 act properties
			/// here: one for Act15, sixteen for Acts 16 to 19, four for Act1, twelve for Acts 20 to
			/// 22 and thirty-two for Acts 2 to 9.
			/// </summary>
			public static string Chapter1_Act6_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act6_Desc");
				}
			}

			public static string Chapter1_Act6_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act6_Name");
				}
			}

			public static string Chapter1_Act6_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act6_Task");
				}
			}

			public static string Chapter1_Act6_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act6_Task_Short");
				}
			}

			public static string Chapter1_Act7_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act7_Desc");
				}
			}

			public static string Chapter1_Act7_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act7_Name");
				}
			}

			public static string Chapter1_Act7_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act7_Task");
				}
			}

			public static string Chapter1_Act7_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act7_Task_Short");
				}
			}

			/// <summary>
			/// The getter does no caching, so code that reads one of these properties every frame
			/// repeats the lookup every frame. Keeping the string in the caller avoids the repeat,
			/// but that copy then keeps its text even if Get would later return something
			/// different.
			/// </summary>
			public static string Chapter1_Act8_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act8_Desc");
				}
			}

			public static string Chapter1_Act8_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act8_Name");
				}
			}

			public static string Chapter1_Act8_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act8_Task");
				}
			}

			public static string Chapter1_Act8_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act8_Task_Short");
				}
			}

			public static string Chapter1_Act9_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act9_Desc");
				}
			}

			public static string Chapter1_Act9_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act9_Name");
				}
			}

			public static string Chapter1_Act9_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act9_Task");
				}
			}

			public static string Chapter1_Act9_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Act9_Task_Short");
				}
			}

			/// <summary>
			/// Chapter-level entries have only _Desc and _Name, with no _Task pair. They come after
			/// every Chapter1_Act key because, after the shared "Chapter1_" prefix, 'A' sorts
			/// before both 'D' and 'N'.
			/// </summary>
			public static string Chapter1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Desc");
				}
			}

			/// <summary>
			/// Chapter1_Name is the last Chapter1 key in this order. Every key starting "Chapter2_"
			/// follows it, because the digit after "Chapter" is '1' here and '2' there.
			/// </summary>
			public static string Chapter1_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter1_Name");
				}
			}

			/// <summary>
			/// Chapter2 repeats the Chapter1 layout here, with twelve acts of four properties each
			/// (48 in all). They are listed as Act10, Act11 and Act12, then Act1, then Act2 through
			/// Act9.
			/// </summary>
			public static string Chapter2_Act10_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act10_Desc");
				}
			}

			public static string Chapter2_Act10_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act10_Name");
				}
			}

			public static string Chapter2_Act10_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act10_Task");
				}
			}

			public static string Chapter2_Act10_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act10_Task_Short");
				}
			}

			public static string Chapter2_Act11_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act11_Desc");
				}
			}

			public static string Chapter2_Act11_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act11_Name");
				}
			}

			public static string Chapter2_Act11_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act11_Task");
				}
			}

			public static string Chapter2_Act11_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act11_Task_Short");
				}
			}

			public static string Chapter2_Act12_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act12_Desc");
				}
			}

			public static string Chapter2_Act12_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act12_Name");
				}
			}

			public static string Chapter2_Act12_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act12_Task");
				}
			}

			public static string Chapter2_Act12_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act12_Task_Short");
				}
			}

			/// <summary>
			/// Here Act1 follows Act12 because no Chapter2 act shown goes past twelve. The
			/// comparison rule is the same as in Chapter1: any digit after "Act1" sorts below '_'.
			/// </summary>
			public static string Chapter2_Act1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act1_Desc");
				}
			}

			public static string Chapter2_Act1_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act1_Name");
				}
			}

			public static string Chapter2_Act1_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act1_Task");
				}
			}

			public static string Chapter2_Act1_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act1_Task_Short");
				}
			}

			public static string Chapter2_Act2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act2_Desc");
				}
			}

			public static string Chapter2_Act2_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act2_Name");
				}
			}

			public static string Chapter2_Act2_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act2_Task");
				}
			}

			public static string Chapter2_Act2_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act2_Task_Short");
				}
			}

			/// <summary>
			/// Each act's _Desc, _Name, _Task and _Task_Short must use the same chapter and act
			/// numbers in both property name and key. A typo such as Chapter2_Act3 inside a
			/// Chapter2_Act4 property makes the property return text for the wrong act.
			/// </summary>
			public static string Chapter2_Act3_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act3_Desc");
				}
			}

			public static string Chapter2_Act3_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act3_Name");
				}
			}

			public static string Chapter2_Act3_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act3_Task");
				}
			}

			public static string Chapter2_Act3_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act3_Task_Short");
				}
			}

			public static string Chapter2_Act4_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act4_Desc");
				}
			}

			public static string Chapter2_Act4_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act4_Name");
				}
			}

			public static string Chapter2_Act4_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act4_Task");
				}
			}

			public static string Chapter2_Act4_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act4_Task_Short");
				}
			}

			/// <summary>
			/// Get is given the full path, prefix included. The Campaign class name itself plays no
			/// part in the lookup, so moving a property to another nested class does not change its
			/// key unless the literal is edited too.
			/// </summary>
			public static string Chapter2_Act5_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act5_Desc");
				}
			}

			public static string Chapter2_Act5_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act5_Name");
				}
			}

			public static string Chapter2_Act5_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act5_Task");
				}
			}

			public static string Chapter2_Act5_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act5_Task_Short");
				}
			}

			public static string Chapter2_Act6_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act6_Desc");
				}
			}

			public static string Chapter2_Act6_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act6_Name");
				}
			}

			public static string Chapter2_Act6_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act6_Task");
				}
			}

			public static string Chapter2_Act6_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act6_Task_Short");
				}
			}

			public static string Chapter2_Act7_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act7_Desc");
				}
			}

			public static string Chapter2_Act7_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act7_Name");
				}
			}

			public static string Chapter2_Act7_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act7_Task");
				}
			}

			public static string Chapter2_Act7_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act7_Task_Short");
				}
			}

			/// <summary>
			/// Within an act the _Task key sorts before _Task_Short, so inserting a new suffix such
			/// as _Hint would place it between _Desc and _Name ('H' lies between 'D' and 'N').
			/// </summary>
			public static string Chapter2_Act8_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act8_Desc");
				}
			}

			public static string Chapter2_Act8_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act8_Name");
				}
			}

			public static string Chapter2_Act8_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act8_Task");
				}
			}

			public static string Chapter2_Act8_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act8_Task_Short");
				}
			}

			public static string Chapter2_Act9_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act9_Desc");
				}
			}

			public static string Chapter2_Act9_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act9_Name");
				}
			}

			public static string Chapter2_Act9_Task
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act9_Task");
				}
			}

			public static string Chapter2_Act9_Task_Short
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Act9_Task_Short");
				}
			}

			/// <summary>
			/// Chapter2_Desc and Chapter2_Name mirror the Chapter1 chapter entries and sort after
			/// all Chapter2 acts, for the same 'A' before 'D' and 'N' reason.
			/// </summary>
			public static string Chapter2_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Desc");
				}
			}

			public static string Chapter2_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Chapter2_Name");
				}
			}

			/// <summary>
			/// Keys starting "Q_" follow every "Chapter" key because 'Q' sorts after 'C'. Quest
			/// entries use a different suffix set, _ActionButtonText, _Desc and _Name, in that
			/// order because 'A' &lt; 'D' &lt; 'N'. Eighty quest properties appear from here to the
			/// end.
			/// </summary>
			public static string Q_AttackAllianceHall_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_AttackAllianceHall_ActionButtonText");
				}
			}

			public static string Q_AttackAllianceHall_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_AttackAllianceHall_Desc");
				}
			}

			public static string Q_AttackAllianceHall_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_AttackAllianceHall_Name");
				}
			}

			public static string Q_AttackEnemySatellite_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_AttackEnemySatellite_ActionButtonText");
				}
			}

			public static string Q_AttackEnemySatellite_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_AttackEnemySatellite_Desc");
				}
			}

			public static string Q_AttackEnemySatellite_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_AttackEnemySatellite_Name");
				}
			}

			public static string Q_CaptureAllianceHall_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_CaptureAllianceHall_ActionButtonText");
				}
			}

			public static string Q_CaptureAllianceHall_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_CaptureAllianceHall_Desc");
				}
			}

			public static string Q_CaptureAllianceHall_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_CaptureAllianceHall_Name");
				}
			}

			/// <summary>
			/// Q_ComboHit is declared here with _Desc and _Name only. The same two-suffix form is
			/// used by the FarmCompletely, FarmResources, FarmTrollSpot, GainInfluence,
			/// HaveSpecificTroops, HealUnits, KillMonster and KillTroll entries.
			/// </summary>
			public static string Q_ComboHit_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_ComboHit_Desc");
				}
			}

			public static string Q_ComboHit_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_ComboHit_Name");
				}
			}

			/// <summary>
			/// ControlAllianceHallWhenShieldUp sorts after ComboHit because at the third character
			/// 'n' comes after 'm'. CraftEquipmentItem follows it because 'r' comes after 'o'.
			/// </summary>
			public static string Q_ControlAllianceHallWhenShieldUp_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_ControlAllianceHallWhenShieldUp_ActionButtonText");
				}
			}

			public static string Q_ControlAllianceHallWhenShieldUp_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_ControlAllianceHallWhenShieldUp_Desc");
				}
			}

			public static string Q_ControlAllianceHallWhenShieldUp_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_ControlAllianceHallWhenShieldUp_Name");
				}
			}

			public static string Q_CraftEquipmentItem_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_CraftEquipmentItem_ActionButtonText");
				}
			}

			public static string Q_CraftEquipmentItem_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_CraftEquipmentItem_Desc");
				}
			}

			public static string Q_CraftEquipmentItem_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_CraftEquipmentItem_Name");
				}
			}

			public static string Q_DestroyArmy_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DestroyArmy_ActionButtonText");
				}
			}

			public static string Q_DestroyArmy_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DestroyArmy_Desc");
				}
			}

			public static string Q_DestroyArmy_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DestroyArmy_Name");
				}
			}

			/// <summary>
			/// DestroyNpcOrcsVillage follows DestroyArmy because 'N' comes after 'A' once the
			/// shared "Q_Destroy" prefix is passed. DoResearch then follows both, because 'o' comes
			/// after 'e'.
			/// </summary>
			public static string Q_DestroyNpcOrcsVillage_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DestroyNpcOrcsVillage_ActionButtonText");
				}
			}

			public static string Q_DestroyNpcOrcsVillage_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DestroyNpcOrcsVillage_Desc");
				}
			}

			public static string Q_DestroyNpcOrcsVillage_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DestroyNpcOrcsVillage_Name");
				}
			}

			public static string Q_DoResearch_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DoResearch_ActionButtonText");
				}
			}

			public static string Q_DoResearch_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DoResearch_Desc");
				}
			}

			public static string Q_DoResearch_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_DoResearch_Name");
				}
			}

			public static string Q_EnterOrCreateAlliance_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_EnterOrCreateAlliance_ActionButtonText");
				}
			}

			public static string Q_EnterOrCreateAlliance_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_EnterOrCreateAlliance_Desc");
				}
			}

			public static string Q_EnterOrCreateAlliance_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_EnterOrCreateAlliance_Name");
				}
			}

			/// <summary>
			/// Resource-specific quest keys add a third name segment. Q_FarmCompletely_ is followed
			/// by Food, Iron, Silver, Stone or Wood, in alphabetical order, and each has a _Desc
			/// and a _Name, giving ten properties.
			/// </summary>
			public static string Q_FarmCompletely_Food_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Food_Desc");
				}
			}

			public static string Q_FarmCompletely_Food_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Food_Name");
				}
			}

			public static string Q_FarmCompletely_Iron_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Iron_Desc");
				}
			}

			public static string Q_FarmCompletely_Iron_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Iron_Name");
				}
			}

			public static string Q_FarmCompletely_Silver_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Silver_Desc");
				}
			}

			/// <summary>
			/// Silver comes before Stone because their second characters are 'i' and 't', and 'i'
			/// sorts first.
			/// </summary>
			public static string Q_FarmCompletely_Silver_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Silver_Name");
				}
			}

			public static string Q_FarmCompletely_Stone_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Stone_Desc");
				}
			}

			public static string Q_FarmCompletely_Stone_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Stone_Name");
				}
			}

			public static string Q_FarmCompletely_Wood_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Wood_Desc");
				}
			}

			public static string Q_FarmCompletely_Wood_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmCompletely_Wood_Name");
				}
			}

			/// <summary>
			/// The same five resources repeat under Q_FarmResources_, again with _Desc and _Name
			/// each. This group follows Q_FarmCompletely_ because 'R' comes after 'C'. Adding a
			/// resource means adding a pair in both groups if both kinds of quest should cover it.
			/// </summary>
			public static string Q_FarmResources_Food_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Food_Desc");
				}
			}

			public static string Q_FarmResources_Food_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Food_Name");
				}
			}

			public static string Q_FarmResources_Iron_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Iron_Desc");
				}
			}

			public static string Q_FarmResources_Iron_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Iron_Name");
				}
			}

			public static string Q_FarmResources_Silver_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Silver_Desc");
				}
			}

			public static string Q_FarmResources_Silver_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Silver_Name");
				}
			}

			public static string Q_FarmResources_Stone_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Stone_Desc");
				}
			}

			public static string Q_FarmResources_Stone_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Stone_Name");
				}
			}

			public static string Q_FarmResources_Wood_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Wood_Desc");
				}
			}

			public static string Q_FarmResources_Wood_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmResources_Wood_Name");
				}
			}

			/// <summary>
			/// Q_FarmTrollSpot comes after the FarmResources group because 'T' comes after 'R'.
			/// Q_GainInfluence follows because 'G' comes after 'F'.
			/// </summary>
			public static string Q_FarmTrollSpot_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmTrollSpot_Desc");
				}
			}

			public static string Q_FarmTrollSpot_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_FarmTrollSpot_Name");
				}
			}

			public static string Q_GainInfluence_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_GainInfluence_Desc");
				}
			}

			public static string Q_GainInfluence_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_GainInfluence_Name");
				}
			}

			/// <summary>
			/// The Q_Have group lists Building, InventoryItemAmount, SpecificTroops and
			/// TotalTroops. All of them except SpecificTroops are declared with an
			/// _ActionButtonText entry here.
			/// </summary>
			public static string Q_HaveBuilding_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveBuilding_ActionButtonText");
				}
			}

			public static string Q_HaveBuilding_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveBuilding_Desc");
				}
			}

			public static string Q_HaveBuilding_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveBuilding_Name");
				}
			}

			public static string Q_HaveInventoryItemAmount_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveInventoryItemAmount_ActionButtonText");
				}
			}

			public static string Q_HaveInventoryItemAmount_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveInventoryItemAmount_Desc");
				}
			}

			public static string Q_HaveInventoryItemAmount_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveInventoryItemAmount_Name");
				}
			}

			public static string Q_HaveSpecificTroops_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveSpecificTroops_Desc");
				}
			}

			public static string Q_HaveSpecificTroops_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveSpecificTroops_Name");
				}
			}

			public static string Q_HaveTotalTroops_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveTotalTroops_ActionButtonText");
				}
			}

			public static string Q_HaveTotalTroops_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveTotalTroops_Desc");
				}
			}

			public static string Q_HaveTotalTroops_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HaveTotalTroops_Name");
				}
			}

			/// <summary>
			/// HealUnits sorts after every Q_Have key because at the second letter 'e' comes after
			/// 'a'. HelpAllies follows HealUnits because 'l' comes after 'a' at the third letter.
			/// </summary>
			public static string Q_HealUnits_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HealUnits_Desc");
				}
			}

			public static string Q_HealUnits_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HealUnits_Name");
				}
			}

			public static string Q_HelpAllies_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HelpAllies_ActionButtonText");
				}
			}

			public static string Q_HelpAllies_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HelpAllies_Desc");
				}
			}

			public static string Q_HelpAllies_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_HelpAllies_Name");
				}
			}

			/// <summary>
			/// Q_JointAllianceHallAttack carries all three quest suffixes. Its keys must keep the
			/// exact casing shown, since the key is a literal string and is not built from the
			/// property name.
			/// </summary>
			public static string Q_JointAllianceHallAttack_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_JointAllianceHallAttack_ActionButtonText");
				}
			}

			public static string Q_JointAllianceHallAttack_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_JointAllianceHallAttack_Desc");
				}
			}

			public static string Q_JointAllianceHallAttack_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_JointAllianceHallAttack_Name");
				}
			}

			/// <summary>
			/// The Q_Kill group runs AmountOfUnitsAtAllianceHall, Monster, Troll, ordered by 'A',
			/// 'M', 'T'. Only the first of these has an _ActionButtonText entry here.
			/// </summary>
			public static string Q_KillAmountOfUnitsAtAllianceHall_ActionButtonText
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_KillAmountOfUnitsAtAllianceHall_ActionButtonText");
				}
			}

			public static string Q_KillAmountOfUnitsAtAllianceHall_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_KillAmountOfUnitsAtAllianceHall_Desc");
				}
			}

			public static string Q_KillAmountOfUnitsAtAllianceHall_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_KillAmountOfUnitsAtAllianceHall_Name");
				}
			}

			public static string Q_KillMonster_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_KillMonster_Desc");
				}
			}

			public static string Q_KillMonster_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_KillMonster_Name");
				}
			}

			public static string Q_KillTroll_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_KillTroll_Desc");
				}
			}

			public static string Q_KillTroll_Name
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_KillTroll_Name");
				}
			}

			/// <summary>
			/// This key is declared with a _Desc entry alone and no _Name beside it. It is the last
			/// key in ordinal order here, since 'O' comes after 'K'. Any later quest key beginning
			/// with a letter above 'O' would go below it.
			/// </summary>
			public static string Q_OptionalLocalization_1_Desc
			{
				get
				{
					return ScriptLocalization.Get("Campaign/Q_OptionalLocalization_1_Desc");
				}
			}
		}
	}
}
