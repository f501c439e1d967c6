/*
 * Derives a machine code from the physical address of one network interface. Interfaces are sorted
 * by a preference order, and the first one's address bytes are MD5-hashed and Base64-encoded. With
 * no interfaces the chain returns null and then an empty string. The code depends on which
 * adapters are present, so adding or removing one can change it.
 */
using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace BELLERO
{
	class CalcMachineHash
	{
		protected static int TypeWeight(NetworkInterface x)
		{
			int val = (int)x.NetworkInterfaceType;
			// Ethernet は一番優先度が高い
			if (x.NetworkInterfaceType == NetworkInterfaceType.Ethernet) return 0;
			// Other types get their enum value plus one, so all of them sort after Ethernet.
			return val + 1;
		}

		protected static int MacLenWeight(byte [] bytes )
		{
			int val = bytes.Length;
			// 一般的な MAC長は 6 byte なので一番優先度が高い
			if (val == 6) return 0;
			// Other lengths sort after 6 by length plus one; for example, an 8-byte address weighs
			// 9.
			return val + 1;
		}

		public static int CompareForMachineHash(NetworkInterface x, NetworkInterface y)
		{
			// ここにnullが来る事はないと思うが、一応防御
			if (x == null && y == null)
			{
				return 0;
			}
			if (x == null)
			{
				return 1;
			}
			if (y == null)
			{
				return -1;
			}

			// 値を数値に置き換えて比較して、マシンコード取得可能優先度を決定する

			int result = CompareUtil.Compare(TypeWeight(x), TypeWeight(y));
			if (result != 0)
			{
				return result;
			}

			byte [] xbytes = x.GetPhysicalAddress().GetAddressBytes();
			byte [] ybytes = y.GetPhysicalAddress().GetAddressBytes();

			result = CompareUtil.Compare(MacLenWeight(xbytes), MacLenWeight(ybytes));
			if (result != 0)
			{
				return result;
			}

			// Negated, so among equal weights the higher address bytes sort first.
			return -ByteUtil.Compare(xbytes, ybytes);
		}

		public byte [] CalcData()
		{
			NetworkInterface [] niAry = NetworkInterface.GetAllNetworkInterfaces();

			// 優先順位をつけるために並び替え
			Array.Sort(niAry, CompareForMachineHash);

			// ネットワークインタフェースの物理アドレスをバイナリで取得
			if (niAry.Length == 0)
			{
				return null;
			}

			return niAry[0].GetPhysicalAddress().GetAddressBytes();
		}

		public byte [] CalcHash()
		{
			byte [] md = CalcData();
			if (md == null)
			{
				return null;
			}
			MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
			// MD5 yields 16 bytes, which CalcHash64 turns into a 24-character Base64 string.
			return md5.ComputeHash(md);
		}

		public string CalcHash64()
		{
			byte [] md = CalcHash();
			if (md == null)
			{
				return "";
			}
			return System.Convert.ToBase64String(md);
		}
	}
}
