/*
 * Tracks the application's trial period. Init runs once at startup and takes the earliest of three
 * times: the data directory's creation time, a timestamp file in the temp folder and an encoded
 * start time in the settings. It then writes the start time and the current time back to the
 * settings and the temp file. Settings values are stored as masked bytes with an MD5 hash; a
 * malformed or mismatching value, or a saved end time an hour or more ahead of now, sets the crack
 * flag. ElapsedMinutes, IsElapsed and CalcRemainText measure from the start to the moment Init
 * ran, against AppInfo.TestDays.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
namespace BELLERO {
	class PeriodManager {
		public static PeriodManager Get {
			get { return singleton; }
		}
		public bool IsCrack {
			get { return this.crack; }
		}
		public bool IsElapsed {
			get {
				// When the crack flag is set, the period counts as over no matter how much time
				// has passed.
				if (this.crack) { return true; }
				int days = AppInfo.TestDays;
				double totalMinutes = days * 24.0 * 60.0;
				double elapsed = this.ElapsedMinutes;
				return elapsed > totalMinutes;
			}
		}
		public double ElapsedMinutes {
			get {
				// A start at or after the init time counts as zero elapsed rather than negative;
				// before Init, both times are at their defaults and this also gives zero.
				if (startTime >= this.initTime) {
					return 0.0;
				}
				else {
					return (this.initTime - this.startTime).TotalMinutes;
				}
			}
		}
		#region Text
		public string CalcRemainText() {
			int days = AppInfo.TestDays;
			double totalMinutes = days * 24.0 * 60.0;
			double elapsed = this.ElapsedMinutes;
			// Returns null once the period has run out.
			if (elapsed > totalMinutes) {
				return null;
			}
			// Example: TestDays 30 gives 43200 minutes; with 1000.5 elapsed, 42199 remain after
			// truncation, which splits into 29 days, 7 hours and 19 minutes.
			int remain = (int)(totalMinutes - elapsed);
			int remainDays = remain / (24 * 60);
			remain -= remainDays * 60 * 24;
			int remainHours = remain / 60;
			int remainMinutes = remain % 60;
			StringBuilder sb = new StringBuilder();
			// Zero days or zero hours are left out, but the minutes are always appended.
			if (remainDays > 0) {
				sb.Append(remainDays);
				sb.Append(Properties.Resources.StringRemainDays);
			}
			if (remainHours > 0) {
				sb.Append(remainHours);
				sb.Append(Properties.Resources.StringRemainHours);
			}
			sb.Append(remainMinutes);
			sb.Append(Properties.Resources.StringRemainMinutes);
			return sb.ToString();
		}
		#endregion
		#region Data
		protected bool init = false;
		protected bool crack = false;
		protected DateTime initTime;
		protected DateTime startTime = DateTime.MinValue;
		#endregion
		#region Init
		public void Init(IPeriodSetting setting) {
			this.init = true;
			this.initTime = DateTime.UtcNow;
			DateTime dpath = FromDirectory(AppInfo.DataPath);
			DateTime dtemp = LoadFromTemp();
			DateTime d0 = FromSetting(ref this.crack, setting.M0, setting.M1);
			DateTime d1 = FromSetting(ref this.crack, setting.M2, setting.M3);
			// d1 is the time written by the previous run; if it lies an hour or more after now,
			// the crack flag is set.
			if (this.initTime < d1) {
				if ((d1 - this.initTime).TotalMinutes >= 60.0) {
					this.crack = true;
				}
			}
			// Starting from MaxValue lets Min keep the earliest of the sources. MinValue marks a
			// source that is missing or was rejected, and if every source is missing the current
			// time is used.
			this.startTime = DateTime.MaxValue;
			if (dpath != DateTime.MinValue) {
				this.startTime = DateTimeUtil.Min(this.startTime, dpath);
			}
			if (d0 != DateTime.MinValue) {
				this.startTime = DateTimeUtil.Min(this.startTime, d0);
			}
			if (dtemp != DateTime.MinValue) {
				this.startTime = DateTimeUtil.Min(this.startTime, dtemp);
			}
			if (this.startTime == DateTime.MaxValue) {
				this.startTime = DateTime.UtcNow;
			}
			// Both pairs are rewritten on every run: M0/M1 keep the chosen start, and M2/M3 keep
			// this run's time for the next run to compare.
			SetSettingStart(setting);
			SetSettingEnd(setting);
			// The temp file is rewritten only when its value differs from the chosen start.
			if (startTime != dtemp) {
				SaveToTemp(startTime);
			}
		}
		public void SetSettingStart(IPeriodSetting setting) {
			string hash;
			string dts = EncodeSetting(out hash, this.startTime);
			setting.M0 = dts;
			setting.M1 = hash;
		}
		public void SetSettingEnd(IPeriodSetting setting) {
			string hash;
			string dts = EncodeSetting(out hash, DateTime.UtcNow);
			setting.M2 = dts;
			setting.M3 = hash;
		}
		/// <summary>
		/// XORs fixed byte positions in place, so applying it twice restores the bytes and the same
		/// routine both encodes and decodes. Callers always pass the 8 bytes of an Int64.
		/// </summary>
		static void EncodeDecode(byte[] bytes) {
			bytes[0] ^= 56; // 0011 1000
			bytes[1] ^= 73; // 0100 1001
			bytes[3] ^= 242; // 1111 0010
			bytes[7] ^= 17; // 0001 0001
		}
		/// <summary>
		/// The hash is computed over the unmasked bytes; the returned text is the masked bytes as
		/// dash-separated hex pairs.
		/// </summary>
		static string EncodeSetting(out string hash, DateTime dt) {
			byte[] dtbytes = BitConverter.GetBytes(dt.ToBinary());
			MD5 cp = MD5.Create();
			byte[] md5 = cp.ComputeHash(dtbytes);
			hash = Convert.ToBase64String(md5);
			// Data
			EncodeDecode(dtbytes);
			return BitConverter.ToString(dtbytes, 0);
		}
		/// <summary>
		/// An empty value means nothing was stored and does not set the flag. Otherwise the bytes
		/// are unmasked before hashing, matching the order used in EncodeSetting.
		/// </summary>
		static DateTime FromSetting(ref bool crack, string dateEnc, string hash) {
			if (string.IsNullOrEmpty(dateEnc)) { return DateTime.MinValue; }
			byte[] dtbytes;
			try {
				dtbytes = BitUtil.FromString(dateEnc);
				if (dtbytes.Length != 8) {
					crack = true;
					return DateTime.MinValue;
				}
			}
			catch {
				crack = true;
				return DateTime.MinValue;
			}
			EncodeDecode(dtbytes);
			MD5 cp = MD5.Create();
			byte[] md5 = cp.ComputeHash(dtbytes);
			string s = Convert.ToBase64String(md5);
			if (hash != s) {
				crack = true;
				return DateTime.MinValue;
			}
			else {
				long l = BitConverter.ToInt64(dtbytes, 0);
				return DateTime.FromBinary(l);
			}
		}
		/// <summary>
		/// Any failure returns MinValue, so Init skips this source.
		/// </summary>
		DateTime FromDirectory(string path) {
			try {
				DirectoryInfo di = new DirectoryInfo(path);
				return di.CreationTimeUtc;
			}
			catch {
				return DateTime.MinValue;
			}
		}
		/// <summary>
		/// The file name joins a fixed prefix with AppInfo.UniqueText, giving each application its
		/// own file; null when no temp path is available.
		/// </summary>
		static string CalcTempPath() {
			string s = Path.GetTempPath();
			if (string.IsNullOrEmpty(s)) {
				return null;
			}
			string f = "_tmp_" + AppInfo.UniqueText;
			return PathUtil.Append(s, f);
		}
		/// <summary>
		/// Write failures are swallowed, and the settings still carry the start time.
		/// </summary>
		static void SaveToTemp(DateTime dt) {
			try {
				string p = CalcTempPath();
				if (p == null) { return; }
				byte[] bytes = BitConverter.GetBytes(dt.ToBinary());
				System.IO.File.WriteAllBytes(p, bytes);
			}
			catch {
			}
		}
		static DateTime LoadFromTemp() {
			try {
				string p = CalcTempPath();
				if (p == null) { return DateTime.MinValue; }
				if (!System.IO.File.Exists(p)) {
					return DateTime.MinValue;
				}
				FileInfo fi = new FileInfo(p);
				// Only a file of exactly 8 bytes, one Int64, is read; any other length counts as
				// missing.
				if (fi.Length != 8) {
					return DateTime.MinValue;
				}
				byte[] bytes = File.ReadAllBytes(p);
				long l = BitConverter.ToInt64(bytes, 0);
				DateTime dt = DateTime.FromBinary(l);
				return dt;
			}
			catch {
				return DateTime.MinValue;
			}
		}
		#endregion
		public static PeriodManager singleton = new PeriodManager();
		[System.Diagnostics.Conditional("PERIOD_LOG")]
		protected void PeriodPuts(string str) {
			Log.Puts(str);
		}
	}
}
