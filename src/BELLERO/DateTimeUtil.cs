/*
 * Returns the earlier of two DateTime values, and x when they are equal.
 */
using System;

namespace BELLERO {
	/**
	 * 日付・時間のユーティリティクラス
	 */
	public static class DateTimeUtil {
		/**
		 * 指定した2つの日時のうち、古いものを返す
		 */
		public static DateTime Min(DateTime x, DateTime y) {
			return (x > y) ? y : x;
		}
	}
}
