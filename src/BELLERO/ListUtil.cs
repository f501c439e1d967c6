/*
 * List helpers that resize a list in place, test whether it is in order, and return the first or
 * last item, or null for an empty list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELLERO {
	/**
	 * リストに関わるユーティリティ
	 */
	public static class ListUtil {
		/**
		 * リストを指定した数で切り詰める。
		 */
		public static void Truncate<T>(List<T> list, int count) {
			// 増やす場合は何もしない
			if(list.Count > count) {
				// Removes every item from index count onward; with 5 items and count 3, indices 3
				// and 4 go.
				list.RemoveRange(count, list.Count-count);
			}
		}
		/**
		 * リストのサイズを指定した物と等しいサイズに合わせる。
		 */
		public static void AdjustSize<T>(List<T> target, List<T> template) {
			if(target.Count > template.Count) {
				Truncate(target, template.Count);
			}else{
				Pad(target, template);
			}
		}

		/**
		 * リストのサイズを指定したものと等しいサイズに合わせる。
		 * 不足している部分は指定したリストからコピーする。
		 */
		public static void Pad<T>(List<T> target, List<T> template) {
			// Copies template items at the same indices, so target keeps its own leading items;
			// target of 2 and template of 5 adds template[2] to template[4].
			for(int i = target.Count; i < template.Count; i++) {
				target.Add(template[i]);
			}
		}

		public static bool Sorted<T>(List<T> list, IComparer<T> comp) {
			int count = list.Count;
			if(count <= 1) {
				return true;
			}
			for(int i = 0; i < count-1; i++) {
				// Equal neighbors pass, so non-decreasing order counts as sorted.
				if(comp.Compare(list[i], list[i+1]) > 0) {
					return false;
				}
			}
			return true;
		}
	
		public static T First<T>(List<T> list) where T : class {
			return list.Count == 0 ? null : list[0];
		}
		
		public static T Last<T>(List<T> list) where T : class {
			return list.Count == 0 ? null : list[list.Count-1];
		}

	}
}
