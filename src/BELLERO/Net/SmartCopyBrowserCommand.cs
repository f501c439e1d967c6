/*
 * Copies a number from the page shown in a WebBrowser to the clipboard, widening the selection or
 * caret to the whole surrounding run of digits, commas and periods, half- or full-width. DoImpl
 * wraps _DoImpl to log and rethrow any exception. _DoImpl goes from the document through the
 * late-bound window to the selection's single range, requires both ends to lie in the same text
 * node, and works on offsets into that node's text. Any missing piece makes it return quietly
 * without copying.
 */
using System;
using System.Windows.Forms;

namespace BELLERO {
	namespace Net {
		/// <summary category="スマートコピー">
		/// 数字入りテキストからスマートコピー。
		/// </summary>
		public class SmartCopyBrowserCommand : BrowserCommand {
			/// <summary>
			/// 数字としてコピーに含める文字列。
			/// </summary>
			public static readonly char[] NumChars = new char[] {
				'0', '1', '2', '3', '4', '5', '6', '7', '8', '9',
				',', '.',
				'０', '１', '２', '３', '４', '５', '６', '７', '８', '９',
				'，', '．',
			};

			private const System.Reflection.BindingFlags _get = System.Reflection.BindingFlags.GetProperty;
			private const System.Reflection.BindingFlags _set = System.Reflection.BindingFlags.SetProperty;
			private const System.Reflection.BindingFlags _inv = System.Reflection.BindingFlags.InvokeMethod;

			protected Type domType;

			public SmartCopyBrowserCommand(Form form, WebBrowser webBrowser) : base(form, webBrowser) {
				// Late-bound DOM calls go through this ProgID's type. If it is not registered, or the
				// host has no COM at all, domType stays null and _DoImpl does nothing.
				try { domType = Type.GetTypeFromProgID("mhtmlfile"); } catch (NotImplementedException) { }
			}

			public override void DoImpl(bool exec) {
				try {
					_DoImpl(exec);
				} catch (Exception ex) {
					DebugLog("SmartCopyBrowserCommand::_DoImpl throw Exception");
					DebugLog(ex.ToString());
					throw ex;
				}
			}

			public void _DoImpl(bool exec) {
				if (domType == null) {
					DebugLog("mshtmlfile == null");
					return;
				}
                if (webBrowser.Document == null) {
					DebugLog("webBrowser.Document == null");
					return;
				}
                object doc = webBrowser.Document.DomDocument;
				if (doc == null) {
					DebugLog("doc == null");
					return;
				}
                // parentWindow is fetched late-bound and then cast to IHTMLWindow7, the interface
                // that offers getSelection.
                object win = domType.InvokeMember("parentWindow", _get, null, doc, null);
				if (win == null) {
					DebugLog("win == null");
					return;
				}
				var win7 = win as IHTMLWindow7;
				if (win7 == null) {
					DebugLog("win7 == null");
					return;
				}
				IHTMLSelection sel;
                win7.getSelection(out sel);
				if (sel == null) {
					DebugLog("sel == null");
					return;
				}
				int rangeCount;
                sel.get_rangeCount(out rangeCount);
                // Only a single range is handled; no selection range or several of them end the
                // command.
                if (rangeCount != 1) {
					DebugLog("rangeCount != 1");
					return;
				}
				IHTMLDOMRange range;
				sel.getRangeAt(0, out range);
				if (range == null) {
					DebugLog("_range == null");
					return;
				}
				mshtml.IHTMLDOMNode startNode;
				mshtml.IHTMLDOMNode endNode;
                range.get_startContainer(out startNode);
                range.get_endContainer(out endNode);
                // Both ends must be in one node because startPos and endPos are later used as
                // offsets into that one node's text.
                if (startNode != endNode) {
					DebugLog("startNode != endNode");
					return;
				}
				if (startNode == null || endNode == null) {
					DebugLog("startNode == null || endNode == null");
					return;
				}
                int startPos;
                int endPos;
				range.get_startOffset(out startPos);
				range.get_endOffset(out endPos);
                // nodeValue is read late-bound through domType; a node with no text value, such as
                // an element, ends the command here.
                string wholeText = domType.InvokeMember("nodeValue", _get, null, startNode, null) as string;
                if (string.IsNullOrEmpty(wholeText)) {
					DebugLog("nodeValue is null or empty");
					return;
				}
                int wholeLen = wholeText.Length;
                if (startPos < 0 || startPos > wholeLen) {
					DebugLog("startPos < 0 || startPos > text.length");
					return;
				}
                if (endPos < 0 || endPos > wholeLen) {
					DebugLog("endPos < 0 || endPos > text.length");
					return;
				}
                // A bare caret is moved onto a nearby digit, skipping whitespace, and startPos and
                // endPos are collapsed onto it so the widening loops below grow outward from
                // there. If no digit is found, both stay put; the widening then finds nothing and
                // the empty copyText ends the command.
                if (startPos == endPos) {
                    // 範囲選択なし
                    // 右に数字があれば、そこまで左端を移動。
                    int rightPos;
                    for (rightPos = startPos; rightPos < wholeLen && Char.IsWhiteSpace(wholeText[rightPos]); ++rightPos) { }
					if (rightPos >= wholeLen || Array.IndexOf(NumChars, wholeText[rightPos]) < 0) {
                        rightPos = -1;
					}
                    // 左に数字があれば、そこまで左端を移動。
                    int leftPos;
					for (leftPos = Math.Min(startPos, wholeLen - 1); leftPos > 0 && Char.IsWhiteSpace(wholeText[leftPos]); --leftPos) { }
					if (leftPos < 0 || Array.IndexOf(NumChars, wholeText[leftPos]) < 0) {
						leftPos = -1;
					}
					if (rightPos >= 0 && leftPos >= 0) {
                        if (rightPos - startPos > leftPos - startPos) {
							startPos = endPos = rightPos;
						} else {
							startPos = endPos = leftPos;
						}
					} else if (rightPos >= 0) {
						startPos = endPos = rightPos;
					} else if (leftPos >= 0) {
						startPos = endPos = leftPos;
					}
                }
                
                // Whitespace at either end of a real selection is trimmed before the digit check,
                // so selecting " 12 " still counts as all digits.
                for (; startPos < endPos && Char.IsWhiteSpace(wholeText[startPos]); ++startPos) { }
                for (; endPos > startPos && Char.IsWhiteSpace(wholeText[endPos - 1]); --endPos) { }

                // 選択範囲内に数字以外が含まれているか？
				if (endPos > startPos) {
					string text = wholeText.Substring(startPos, endPos - startPos);
                    if (StrUtil.IndexOfNotAny(text, NumChars) >= 0) {
						DebugLog("初期選択範囲に、数字以外の文字が含まれます");
						return;
					}
				}
                // 選択範囲の左に数字が続くなら、その先頭までStartを拡張。
                for (; startPos - 1 >= 0 && Array.IndexOf(NumChars, wholeText[startPos - 1]) >= 0; --startPos) { }
                // 選択範囲の右に数字が続くなら、その最後までEndを拡張。
                for (; endPos < wholeLen && Array.IndexOf(NumChars, wholeText[endPos]) >= 0; ++endPos) { }
                // 選択位置の間の文字を取り出します。
                string copyText = wholeText.Substring(startPos, endPos - startPos);
                // Past this check the span is never empty. For "Total 1,234 yen" with the caret at
                // offset 6, just before '1', the caret stays at 6, widening stops at the space on
                // the left and at offset 11 on the right, and "1,234" is copied.
                if (string.IsNullOrEmpty(copyText)) {
					DebugLog("CopyNoText: text is null or empty");
					return;
				}                
                // With exec false all the checks run, but the clipboard is left unchanged.
                if (!exec) {
                    return;
                }
                DebugLog("CopyNoText: " + copyText);
                Clipboard.SetText(copyText);
			}

			/// <summary>
			/// Conditional on DEBUG_LOG: unless that symbol is defined where a call is compiled,
			/// the call and its string argument are dropped.
			/// </summary>
			[System.Diagnostics.Conditional("DEBUG_LOG")]
			private void DebugLog(string text) {
				Log.Puts(text);
			}
		}
	}
}
