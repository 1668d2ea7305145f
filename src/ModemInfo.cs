/*
 * Holds the state of the modem currently being worked on in static members, so every caller shares
 * one copy; ClearInformation sets them all back to empty or false. The GetClean methods turn raw
 * strings into display values by splitting on spaces, commas or backslashes, and catch their own
 * errors, logging them and returning "". IsSierraModel picks the model family, and that choice
 * drives ApnAble and GetCleanAppFirmware and selects the Sierra or Bt tables in AttributeNames for
 * mode, band and roam.
 */
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Configurator
{
	public static class ModemInfo
	{
		public static string Firmware { get; set; }
		public static string Script { get; set; }
		public static string Signal { get; set; }
		public static string Model { get; set; }
		public static string Service { get; set; }
		public static string Activated { get; set; }
		public static string Imei { get; set; }
		public static string Esn { get; set; }
		public static string Network { get; set; }
		public static string NetworkSpeed { get; set; }
		public static string Apn { get; set; }
		public static string ApnInConfig { get; set; }
		public static string ApnUsername { get; set; }
		public static string ApnPassword { get; set; }
		public static string Wan { get; set; }
		public static string Prl { get; set; }
		public static bool IsWifi { get; set; }
		public static string WifiSsid { get; set; }
		public static string WifiPassword { get; set; }
		public static string Phone { get; set; }
		public static string RfModule { get; set; }
		public static string Serial { get; set; }
		/// <summary>
		/// These two are fields set to "" at start, so their Length checks work before any file is
		/// chosen; the auto-properties stay null until assigned.
		/// </summary>
		public static string FirmwareFile = "";
		public static string ScriptFile = "";
		public static string Mode { get; set; }
		public static string Band { get; set; }
		public static string Roam { get; set; }
		public static string WifiState { get; set; }
		public static bool WorkingOnModem { get; set; }

		/// <summary>
		/// True for models containing "8" or Sierra models; a null Model throws inside, and this
		/// returns false.
		/// </summary>
		public static bool ApnAble
		{
			get
			{
				try
				{
					return GetNetworkFromModel() == "ATT" || IsSierraModel();
				}
				catch
				{
					return false;
				}
			}
		}

		private static string _baud;

		public static string Baud
		{
			get
			{
				return _baud;
			}
			set
			{
				// Only the text before the first comma is kept, e.g. "115200,8,N,1" gives
				// "115200".
				if (string.IsNullOrEmpty(value))
					_baud = "";
				else
					_baud = value.Split(',')[0];
			}
		}

		private static string _simId;

		public static string SimId
		{
			get
			{
				if (string.IsNullOrEmpty(_simId))
					return "";
				// Non-digits are stripped and written back to the field, then the result is cut to
				// at most 20 digits.
				_simId = Regex.Replace(_simId, "[^0-9]", "");
				return _simId.Length > 20 ? _simId.Substring(0, 20) : _simId;
			}
			set
			{
				_simId = value;
			}
		}

		public static string GetCleanModel()
		{
			const string funcName = "[" + nameof(GetCleanModel) + "]: ";
			try
			{
				return string.IsNullOrEmpty(Model)
					? ""
					: Model.Split(' ')[0].Trim();
			}
			catch (Exception e)
			{
				Configurator.LogResponse(
					funcName + @"Model is " + Model + @": " + e.Message, true);
				return "";
			}
		}

		public static string GetCleanNetwork()
		{
			const string funcName = "[" + nameof(GetCleanNetwork) + "]: ";
			try
			{
				// The second space-separated token of Model is used only when Network is "", e.g.
				// Model "GX440 ATT" gives "ATT"; otherwise Network is returned with its commas
				// removed.
				if (Model.Length == 0)
					return "";
				var modelNetwork = Model.Split(' ').Length > 1 ? Model.Split(' ')[1] : "";
				return Network == "" ? modelNetwork : Network.Replace(",", "").Trim();
			}
			catch (Exception e)
			{
				Configurator.LogResponse(
					funcName + @"Model is " + Model + @" and Network is " + Network + @": " + e.Message, true);
				return "";
			}
		}

		public static string GetCleanWan()
		{
			const string funcName = "[" + nameof(GetCleanWan) + "]: ";
			try
			{
				return Wan.Length == 0
					? ""
					: Wan.Split(',')[0].Trim();
			}
			catch (Exception e)
			{
				Configurator.LogResponse(funcName + @"WAN is " + Wan + @": " + e.Message, true);
				return "";
			}
		}

		public static string GetCleanAppFirmware()
		{
			const string funcName = "[" + nameof(GetCleanAppFirmware) + "]: ";
			try
			{
				// Sierra models return the path unchanged; otherwise the third backslash segment
				// is taken and the text between its first two underscores returned, e.g.
				// "C:\fw\app_1.2_x.bin" gives "1.2". Shorter paths throw and yield "".
				if (IsSierraModel())
					return FirmwareFile;
				return FirmwareFile.Length == 0 ? "" : FirmwareFile.Split('\\')[2].Trim().Split('_')[1];
			}
			catch (Exception e)
			{
				Configurator.LogResponse(funcName + FirmwareFile + @" in question: " + e.Message, true);
				return "";
			}
		}

		public static string GetCleanFirmware()
		{
			const string funcName = "[" + nameof(GetCleanFirmware) + "]: ";
			try
			{
				return Firmware.Length == 0 ? "" : Firmware.Split(' ')[0].Trim();
			}
			catch (Exception e)
			{
				Configurator.LogResponse(funcName + @"Firmware is " + Firmware + @": " + e.Message, true);
				return "";
			}
		}

		public static string GetCleanAppScript()
		{
			const string funcName = "[" + nameof(GetCleanAppScript) + "]: ";
			try
			{
				// "C:\scripts\v12.upd" gives "v12"; fewer than three segments are caught and give
				// "".
				return ScriptFile.Length == 0 ? "" : ScriptFile.Split('\\')[2].Replace(".upd", "");
			}
			catch (Exception e)
			{
				Configurator.LogResponse(funcName + @"Script file is " + ScriptFile + @": " + e.Message, true);
				return "";
			}
		}

		public static string GetCleanPhone()
		{
			if (string.IsNullOrEmpty(Phone))
				return "";
			// A single leading "1" is dropped: "15551234567" becomes "5551234567", and "1" alone
			// becomes "".
			return Phone.StartsWith("1") ? Phone.Length == 1 ? "" : Phone.Substring(1) : Phone;
		}

		/// <summary>
		/// An empty argument falls back to Model. The model needs one of the digit strings anywhere
		/// in it and also GX, ES or RV in any case, e.g. "gx450" is true and "LS300" is false.
		/// </summary>
		public static bool IsSierraModel(string model = "")
		{
			if (model == "")
				model = Model;

			if (
				model.Contains("440") ||
				model.Contains("450") ||
				model.Contains("55")
			)
			{
				return model.ToUpper().Contains("GX")
				       || model.ToUpper().Contains("ES")
				       || model.ToUpper().Contains("RV");
			}
			return false;
		}

		/// <summary>
		/// Only 8-character values are converted: the first two hex digits become a 3-digit decimal
		/// and the last six an 8-digit one. "80A1B2C3" gives "128" + "10597059". Non-hex input
		/// throws here, with no catch.
		/// </summary>
		public static string ConvertEsnToInt(string esn)
		{
			if (esn.Length != 8)
				return esn;
			var sector = esn.Substring(0, 2);
			var front = Convert.ToInt32(sector, 16).ToString(CultureInfo.CurrentCulture).PadLeft(3, '0');
			var conv = esn.Substring(2, esn.Length - 2);
			var back = Convert.ToInt32(conv, 16).ToString(CultureInfo.CurrentCulture).PadLeft(8, '0');
			return front + back;
		}

		public static string GetNetworkFromModel()
		{
			// Any "8" anywhere in Model means "ATT"; every other model counts as "Verizon".
			return Model.Contains("8") ? "ATT" : "Verizon";
		}

		public static string GetCleanMode()
		{
			if (string.IsNullOrEmpty(Mode))
				return "";
			// A code missing from the chosen table throws and returns "NA", unlike "" for an unset
			// value; band and roam follow the same rule.
			try
			{
				return IsSierraModel()
					? AttributeNames.SierraModes[Mode]
					: AttributeNames.BtModes[Mode];
			}
			catch (Exception)
			{
				return "NA";
			}
		}

		public static string GetCleanBand()
		{
			if (string.IsNullOrEmpty(Band))
				return "";
			try
			{
				return IsSierraModel()
					? AttributeNames.SierraBands[Band]
					: AttributeNames.BtBands[Band];
			}
			catch (Exception)
			{
				return "NA";
			}
		}

		public static string GetCleanRoam()
		{
			if (string.IsNullOrEmpty(Roam))
				return "";
			try
			{
				return IsSierraModel()
					? AttributeNames.SierraRoam[Roam]
					: AttributeNames.BtRoam[Roam];
			}
			catch (Exception)
			{
				return "NA";
			}
		}

		public static void ClearInformation()
		{
			Firmware = "";
			Script = "";
			Signal = "";
			Model = "";
			Service = "";
			Activated = "";
			Imei = "";
			Esn = "";
			Network = "";
			NetworkSpeed = "";
			Apn = "";
			ApnInConfig = "";
			ApnUsername = "";
			ApnPassword = "";
			Wan = "";
			Prl = "";
			IsWifi = false;
			WifiSsid = "";
			WifiPassword = "";
			Phone = "";
			RfModule = "";
			Serial = "";
			FirmwareFile = "";
			ScriptFile = "";
			// SimId and Baud go through their setters, which both keep "" as-is.
			SimId = "";
			Baud = "";
			Mode = "";
			Band = "";
			Roam = "";
			WifiSsid = "";
			WifiState = "";
			WorkingOnModem = false;
		}
	}
}
