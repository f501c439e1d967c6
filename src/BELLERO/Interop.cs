/*
 * Declares the managed shapes of native Windows and MSHTML types: flag and constant enums for
 * shell file operations, shell item attributes and names, window placement, layered windows,
 * tree-view items and mouse state, sequential structs that mirror native memory layouts, and COM
 * interfaces for shell folders and the browser DOM selection. Nothing here runs on its own. The
 * values take effect only when passed across interop, so each enum value and field order must
 * equal what the native side reads. The COM interfaces are bound by slot order, so their methods
 * must stay in declaration order. Every shell interface method returns its HRESULT directly, while
 * failures in the MSHTML interfaces surface as exceptions.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

namespace BELLERO
{
    /// <summary>
    /// Field order and natural alignment must match the layout a 64-bit shell32 reads, because any
    /// change moves pFrom and later fields to offsets the shell does not read.
    /// pFrom and pTo are raw pointers so the caller can pass lists that end in two null characters,
    /// which a marshalled string would not carry.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SHFILEOPSTRUCT
    {
        /// <summary>
        /// Owner window for any dialog or progress UI the shell shows during the operation;
        /// IntPtr.Zero leaves those windows unowned.
        /// </summary>
        public IntPtr hwnd;
        public FO wFunc;
        public IntPtr pFrom;
        public IntPtr pTo;
        /// <summary>
        /// FOF is a two-byte enum, so the marshaller pads after this field before the four-byte
        /// BOOL that follows; widening FOF would shift every later field.
        /// </summary>
        public FOF fFlags;
        /// <summary>
        /// Marshalled as a four-byte Win32 BOOL rather than a one-byte bool. The shell writes it
        /// when the user cancels part of the operation, so it carries a result only if the struct
        /// is passed by reference.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool fAnyOperationsAborted;
        /// <summary>
        /// Receives a name-mapping handle only when FOF.WANTMAPPINGHANDLE is set; otherwise it
        /// stays as the caller left it.
        /// </summary>
        public IntPtr hNameMappings;
        /// <summary>
        /// Marshalled as a pointer to a UTF-16 string; the shell reads it only when
        /// FOF.SIMPLEPROGRESS is set.
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string lpszProgressTitle;
    }

    /// <summary>
    /// Flags for layered window attributes: COLORKEY makes one colour transparent, ALPHA applies a
    /// constant opacity, and the two can be combined as 0x3.
    /// </summary>
    [Flags]
    public enum LWA : uint
    {
        COLORKEY = 0x00000001,
        ALPHA    = 0x00000002,
    }

    /// <summary>
    /// Modifier and button bits carried in the wParam of mouse messages; several can be set at
    /// once, e.g. left button with Ctrl held gives 0x0001 | 0x0008 = 0x0009.
    /// </summary>
    [Flags]
    public enum MK : int
    {
        LBUTTON  = 0x0001,
        RBUTTON  = 0x0002,
        SHIFT    = 0x0004,
        CONTROL  = 0x0008,
        MBUTTON  = 0x0010,
        XBUTTON1 = 0x0020,
        XBUTTON2 = 0x0040
    }

    /// <summary>
    /// Sixteen-bit because the native field is a WORD. Bits combine, e.g. NOCONFIRMATION |
    /// ALLOWUNDO = 0x0050 on a delete sends items to the Recycle Bin without asking.
    /// </summary>
    [Flags]
    public enum FOF : ushort
    {
        MULTIDESTFILES        = 0x0001,
        CONFIRMMOUSE          = 0x0002,
        SILENT                = 0x0004,
        RENAMEONCOLLISION     = 0x0008,
        NOCONFIRMATION        = 0x0010,
        WANTMAPPINGHANDLE     = 0x0020,
        ALLOWUNDO             = 0x0040,
        FILESONLY             = 0x0080,
        SIMPLEPROGRESS        = 0x0100,
        NOCONFIRMMKDIR        = 0x0200,
        NOERRORUI             = 0x0400,
        NOCOPYSECURITYATTRIBS = 0x0800,
        NORECURSION           = 0x1000,
    }

    /// <summary>
    /// Used in and out: the caller sets the bits it asks about and the shell clears those that do
    /// not hold. The underlying type is uint because HASSUBFOLDER (0x80000000) does not fit in a
    /// signed int.
    /// </summary>
    [Flags]
    public enum SFGAO : uint
    {
        CANCOPY       = 0x00000001,
        CANMOVE       = 0x00000002,
        CANLINK       = 0x00000004,
        CANRENAME     = 0x00000010,
        CANDELETE     = 0x00000020,
        HASPROPSHEET  = 0x00000040,
        LINK          = 0x00010000,
        SHARE         = 0x00020000,
        READONLY      = 0x00040000,
        HIDDEN        = 0x00080000,
        STREAM        = 0x00400000,
        FILESYSANCESTOR = 0x10000000,
        FOLDER        = 0x20000000,
        FILESYSTEM    = 0x40000000,
        HASSUBFOLDER  = 0x80000000,
    }

    /// <summary>
    /// Negative indexes into the window data read and written by Get/SetWindowLong; the values are
    /// explicit, so declaration order does not matter, but the type must stay signed.
    /// </summary>
    public enum GWL : int
    {
        WNDPROC    = -4,
        HINSTANCE  = -6,
        HWNDPARENT = -8,
        STYLE      = -16,
        EXSTYLE    = -20,
        USERDATA   = -21,
        ID         = -12,
    }

    /// <summary>
    /// Show commands are exclusive values, not bits, so OR-ing them yields a different command:
    /// SHOWNORMAL | SHOWMINIMIZED = 3, which is SHOWMAXIMIZED.
    /// </summary>
    public enum SW : int
    {
        HIDE            = 0,
        SHOWNORMAL      = 1,
        SHOWMINIMIZED   = 2,
        SHOWMAXIMIZED   = 3,
        SHOWNOACTIVATE  = 4,
        SHOW            = 5,
        MINIMIZE        = 6,
        SHOWMINNOACTIVE = 7,
        SHOWNA          = 8,
        RESTORE         = 9,
        SHOWDEFAULT     = 10,
    }

    /// <summary>
    /// Sequential layout with pointer-sized handles, so its size differs by process: 4 + 16 + 16 +
    /// 4 = 40 bytes, then three handles give 64 bytes in a 64-bit process and 52 in a 32-bit one.
    /// cbSize must hold that size before the struct is passed in.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct COMBOBOXINFO
    {
        public Int32 cbSize;
        public RECT rcItem;
        public RECT rcButton;
        public Int32 stateButton;
        public IntPtr hwndCombo;
        public IntPtr hwndItem;
        public IntPtr hwndList;
    }

    /// <summary>
    /// Slots follow IUnknown in declaration order. PreserveSig keeps the HRESULT, so the end of
    /// enumeration (S_FALSE, 1) can be told apart from success (S_OK, 0) without an exception.
    /// </summary>
    [ComImport]
    [GuidAttribute("000214F2-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IEnumIDList
    {
        /// <summary>
        /// rgelt is a single pointer, so celt must be 1 here. Each returned PIDL belongs to the
        /// caller, who frees it with Marshal.FreeCoTaskMem.
        /// </summary>
        [PreserveSig]
        Int32 Next(UInt32 celt, out IntPtr rgelt, out UInt32 pceltFetched);
        [PreserveSig]
        Int32 Skip(UInt32 celt);
        [PreserveSig]
        Int32 Reset();
        [PreserveSig]
        Int32 Clone(out IEnumIDList ppenum);
    }

    /// <summary>
    /// Edges are in pixels with right and bottom exclusive, so width is right - left, e.g. left 10
    /// and right 110 give 100.
    /// </summary>
    public struct RECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>
    /// Despite [Flags], the low byte is a type selector, not independent bits: PATHW (0x5) equals
    /// PATHA | 0x4, so test the type with (value &amp; TYPE) == PATHW. FLUSHNOWAIT (0x3000)
    /// includes the FLUSH bit 0x1000.
    /// </summary>
    [Flags]
    public enum SHCNF : uint
    {
        IDLIST       = 0x0000,  // LPITEMIDLIST—type—specific
        PATHA        = 0x0001,  // path name
        PRINTERA     = 0x0002,  // printer friendly name
        DWORD        = 0x0003,  // DWORD
        PATHW        = 0x0005,  // path name
        PRINTERW     = 0x0006,  // printer friendly name
        TYPE         = 0x00FF,  // Type mask
        FLUSH        = 0x1000,  // flush event
        FLUSHNOWAIT  = 0x3000,  // flush wait for complete
        NOTIFYRECURSIVE = 0x00010000,   // notify child folder
    }

    /// <summary>
    /// Packs the lParam of CompareIDs: the low 16 bits hold a column index and the high bits hold
    /// options, e.g. column 2 with CANONICALONLY is 0x10000002.
    /// </summary>
    public enum SHCIDS : uint
    {
        ALLFIELDS      = 0x80000000,
        CANONICALONLY  = 0x10000000,
        BITMASK        = 0xFFFF0000,
        COLUMNMASK     = 0x0000FFFF,
    }

    /// <summary>
    /// LARGEICON is 0, so (flags &amp; LARGEICON) is always zero; a large icon is selected by
    /// leaving SMALLICON and SHELLICONSIZE unset.
    /// </summary>
    [Flags]
    public enum SHGFI : uint
    {
        ICON              = 0x000000100,     // get icon
        DISPLAYNAME       = 0x000000200,     // get display name
        TYPENAME          = 0x000000400,     // get type name
        ATTRIBUTES        = 0x000000800,     // get attributes
        ICONLOCATION      = 0x000001000,     // get icon location
        EXETYPE           = 0x000002000,     // return exe type
        SYSICONINDEX      = 0x000004000,     // get system icon index
        LINKOVERLAY       = 0x000008000,     // put a link overlay on icon
        SELECTED          = 0x000010000,     // show icon in selected state
        ATTR_SPECIFIED    = 0x000020000,     // get only specified attributes
        LARGEICON         = 0x000000000,     // get large icon
        SMALLICON         = 0x000000001,     // get small icon
        OPENICON          = 0x000000002,     // get open icon
        SHELLICONSIZE     = 0x000000004,     // get shell size icon
        PIDL              = 0x000000008,     // pszPath is a pidl
        USEFILEATTRIBUTES = 0x000000010,     // use passed dwFileAttribute
        ADDOVERLAYS       = 0x000000020,     // apply the appropriate overlays
        OVERLAYINDEX      = 0x000000040,     // Get the index of the overlay
    }

    /// <summary>
    /// INFOLDER combines with the other values, e.g. FORPARSING | INFOLDER = 0x8001 asks for a
    /// parsing name relative to the parent folder.
    /// </summary>
    public enum SHGDN : uint
    {
        NORMAL          = 0x0000,        // Default (display purpose)
        INFOLDER        = 0x0001,        // Displayed under a folder (relative)
        FOREDITING      = 0x1000,        // For in-place editing
        FORADDRESSBAR   = 0x4000,        // UI friendly parsing name (remove ugly stuff like ".torrent" from the end) for displaying in Address bar
        FORPARSING      = 0x8000,        // Parsing name for ParseDisplayName() or shell32..ShellExecute()
    }

    public enum SHGFP_TYPE : int
    {
        CURRENT = 0,   // current value for user, verify it exists
        DEFAULT = 1    // default value, may not exist
    }

    /// <summary>
    /// Tells which member of a STRRET union holds the string. GetDisplayNameOf takes a raw pName,
    /// so the caller supplies unmanaged memory for the STRRET and reads its type against these
    /// values afterwards.
    /// </summary>
    public enum STRRET_TYPE : int
    {
        WSTR   = 0,
        OFFSET = 1,
        CSTR   = 2
    }

    /// <summary>
    /// DRAWFRAME and NOREPOSITION are aliases that share bits with FRAMECHANGED and NOOWNERZORDER.
    /// NOSIZE | NOMOVE | NOZORDER | FRAMECHANGED (0x0027) reapplies a style changed through
    /// GWL.STYLE without moving the window.
    /// </summary>
    [Flags]
    public enum SWP : uint
    {
        NOSIZE         = 0x0001,
        NOMOVE         = 0x0002,
        NOZORDER       = 0x0004,
        NOREDRAW       = 0x0008,
        NOACTIVATE     = 0x0010,
        FRAMECHANGED   = 0x0020,  // The frame changed: send WM_NCCALCSIZE
        SHOWWINDOW     = 0x0040,
        HIDEWINDOW     = 0x0080,
        NOCOPYBITS     = 0x0100,
        NOOWNERZORDER  = 0x0200,  // Don't do owner Z ordering
        NOSENDCHANGING = 0x0400,  // Don't send WM_WINDOWPOSCHANGING
        DRAWFRAME      = FRAMECHANGED,
        NOREPOSITION   = NOOWNERZORDER,
        DEFERERASE     = 0x2000,
        ASYNCWINDOWPOS = 0x4000,
    }

    /// <summary>
    /// Marks which TVITEM fields are valid; the control ignores fields whose bit is not set in
    /// mask.
    /// </summary>
    [Flags]
    public enum TVIF : uint
    {
        TEXT = 0x0001,
        IMAGE = 0x0002,
        PARAM = 0x0004,
        STATE = 0x0008,
        HANDLE = 0x0010,
        SELECTEDIMAGE = 0x0020,
        CHILDREN = 0x0040,
        INTEGRAL = 0x0080,
        STATEEX = 0x0100,
        EXPANDEDIMAGE = 0x0200
    }

    /// <summary>
    /// OVERLAYMASK and STATEIMAGEMASK are multi-bit fields holding image indexes. A state image
    /// index n is stored as n &lt;&lt; 12, e.g. 2 gives 0x2000. Set the matching mask in stateMask
    /// so the control reads those bits.
    /// </summary>
    [Flags]
    public enum TVIS : uint
    {
        SELECTED = 0x0002,
        CUT = 0x0004,
        DROPHILITED = 0x0008,
        BOLD = 0x0010,
        EXPANDED = 0x0020,
        EXPANDEDONCE = 0x0040,
        EXPANDPARTIAL = 0x0080,
        OVERLAYMASK = 0x0F00,
        STATEIMAGEMASK = 0xF000
    }

    /// <summary>
    /// Sequential by default; pszText is a raw pointer, so when reading text the caller supplies a
    /// buffer and puts its length in characters in cchTextMax.
    /// </summary>
    internal struct TVITEM
    {
        public TVIF mask;
        public IntPtr hItem;
        public TVIS state;
        public TVIS stateMask;
        public IntPtr pszText;
        public int cchTextMax;
        public int iImage;
        public int iSelectedImage;
        public int cChildren;
        public IntPtr lParam;
    }

    /// <summary>
    /// Alternative image-list kinds for a tree view, not combinable bits; NORMAL is 0, so testing
    /// it with &amp; is always false.
    /// </summary>
    [Flags]
    public enum TVSIL : uint
    {
        NORMAL          = 0x0,
        STATE           = 0x2,
    }

    /// <summary>
    /// COLORKEY and ALPHA share their values with LWA, but these flags belong to the call that
    /// updates a layered window in one step.
    /// </summary>
    [Flags]
    public enum ULW : uint
    {
        COLORKEY        = 0x00000001,
        ALPHA           = 0x00000002,
        OPAQUE          = 0x00000004,
        EX_NORESIZE     = 0x00000008,
    }

    /// <summary>
    /// Each method fills a vtable slot after IUnknown in declaration order, so reordering or
    /// removing one calls the wrong native method. Every method keeps its HRESULT.
    /// </summary>
    [ComImport]
    [GuidAttribute("000214E6-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IShellFolder
    {
        /// <summary>
        /// pchEaten receives the number of characters parsed. pdwAttributes is in/out like SFGAO
        /// elsewhere, and the returned PIDL belongs to the caller.
        /// </summary>
        [PreserveSig]
        Int32 ParseDisplayName(
            IntPtr hwnd,
            IntPtr pbc,
            [MarshalAs(UnmanagedType.LPWStr)]
            String pszDisplayName,
            ref UInt32 pchEaten,
            out IntPtr ppidl,
            ref SFGAO pdwAttributes);

        /// <summary>
        /// grfFlags takes raw enumeration flag bits as an int. The returned enumerator yields PIDLs
        /// relative to this folder.
        /// </summary>
        [PreserveSig]
        Int32 EnumObjects(
            [In] IntPtr hwnd,
            [In] Int32 grfFlags,
            [MarshalAs(UnmanagedType.Interface)]
            out IEnumIDList ppenumIDList);

        /// <summary>
        /// riid is marshalled as a pointer to a GUID. Because ppv is typed as IShellFolder, riid
        /// must be that interface's IID for the returned pointer to match.
        /// </summary>
        [PreserveSig]
        Int32 BindToObject(
            [In] IntPtr pidl,
            [In] IntPtr pbc,
            [MarshalAs(UnmanagedType.LPStruct)]
            [In] Guid riid,
            [MarshalAs(UnmanagedType.Interface)]
            out IShellFolder ppv);

        [PreserveSig]
        Int32 BindToStorage(
            [In] IntPtr pidl,
            [In] IntPtr pbc,
            [MarshalAs(UnmanagedType.LPStruct)]
            [In] Guid riid,
            [MarshalAs(UnmanagedType.Interface)]
            out Object ppv);

        /// <summary>
        /// The comparison result is carried in the low 16 bits of the HRESULT: (short)(hr &amp;
        /// 0xFFFF) is negative when pidl1 sorts first, zero when equal and positive otherwise.
        /// </summary>
        [PreserveSig]
        Int32 CompareIDs(
            [In] IntPtr lParam,
            [In] IntPtr pidl1,
            [In] IntPtr pidl2);

        [PreserveSig]
        Int32 CreateViewObject(
            [In] IntPtr hwndOwner,
            [MarshalAs(UnmanagedType.LPStruct)]
            [In] Guid riid,
            [MarshalAs(UnmanagedType.Interface)]
            out Object ppv);

        /// <summary>
        /// SizeParamIndex = 0 makes the marshaller take the array length from cidl, so cidl must
        /// equal apidl.Length.
        /// </summary>
        [PreserveSig]
        Int32 GetAttributesOf(
            [In] uint cidl,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            IntPtr[] apidl,
            [In, Out] ref SFGAO rgfInOut);

        /// <summary>
        /// SizeParamIndex = 1 ties the array length to cidl. ppv is a raw interface pointer that
        /// the caller must wrap or release itself.
        /// </summary>
        [PreserveSig]
        Int32 GetUIObjectOf(
            [In] IntPtr hwndOwner,
            [In] uint cidl,
            [In] [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)]
            IntPtr[] apidl,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid riid,
            [In, Out] ref uint rgfReserved,
            [Out] out IntPtr ppv);

        /// <summary>
        /// pName points to caller-owned STRRET memory; see STRRET_TYPE for how its contents are
        /// read.
        /// </summary>
        [PreserveSig]
        Int32 GetDisplayNameOf(
            [In] IntPtr pidl,
            [In] SHGDN uFlags,
            [In] IntPtr pName);

        /// <summary>
        /// On success ppidlOut receives the item's new PIDL, which the caller owns.
        /// </summary>
        [PreserveSig]
        Int32 SetNameOf(
            [In] IntPtr hwnd,
            [In] IntPtr pidl,
            [In] [MarshalAs(UnmanagedType.LPWStr)]
            String pszName,
            [In] SHGDN uFlags,
            [Out] out IntPtr ppidlOut);
    }
}

namespace BELLERO.Net
{
    /// <summary>
    /// Dual interface: slots follow IDispatch in declaration order, and property getters are
    /// declared as void methods with out parameters. Without PreserveSig, a failing HRESULT is
    /// thrown as a COMException.
    /// </summary>
    [ComImport,
     Guid("305104AE-98B5-11cf-BB82-00AA00BDCE0B"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHTMLDOMRange
    {
        void get_startContainer([MarshalAs(UnmanagedType.Interface)] out mshtml.IHTMLDOMNode p);
        void get_startOffset(out int p);
        void get_endContainer([MarshalAs(UnmanagedType.Interface)] out mshtml.IHTMLDOMNode p);
        void get_endOffset(out int p);
        void get_collapsed([MarshalAs(UnmanagedType.VariantBool)] out bool p);
        void get_commonAncestorContainer([MarshalAs(UnmanagedType.Interface)] out mshtml.IHTMLDOMNode p);
        /// <summary>
        /// refNode is marshalled as IDispatch, so any DOM node object from the document can be
        /// passed; offset counts children or characters inside that node.
        /// </summary>
        void setStart([MarshalAs(UnmanagedType.IDispatch)] object refNode, Int32 offset);
        void setEnd([MarshalAs(UnmanagedType.IDispatch)] object refNode, Int32 offset);
        void setStartBefore([MarshalAs(UnmanagedType.IDispatch)] object refNode);
        void setStartAfter([MarshalAs(UnmanagedType.IDispatch)] object refNode);
        void setEndBefore([MarshalAs(UnmanagedType.IDispatch)] object refNode);
        void setEndAfter([MarshalAs(UnmanagedType.IDispatch)] object refNode);
        void collapse([MarshalAs(UnmanagedType.VariantBool)] bool toStart);
        void selectNode([MarshalAs(UnmanagedType.IDispatch)] object refNode);
        void selectNodeContents([MarshalAs(UnmanagedType.IDispatch)] object refNode);
        /// <summary>
        /// how selects which pair of boundary points is compared; compareResult is negative, zero
        /// or positive.
        /// </summary>
        void compareBoundaryPoints(Int16 how, [MarshalAs(UnmanagedType.IDispatch)] object sourceRange, out int compareResult);
        void deleteContents();
        void extractContents([MarshalAs(UnmanagedType.IDispatch)] out object ppDocumentFragment);
        void cloneContents([MarshalAs(UnmanagedType.IDispatch)] out object ppDocumentFragment);
        void insertNode([MarshalAs(UnmanagedType.IDispatch)] object newNode);
        void surroundContents([MarshalAs(UnmanagedType.IDispatch)] object newParent);
        void cloneRange([MarshalAs(UnmanagedType.Interface)] out IHTMLDOMRange ppClonedRange);

        /// <summary>
        /// The BSTR is converted to a managed string and freed by the marshaller.
        /// </summary>
        void toString([MarshalAs(UnmanagedType.BStr)] out string pRangeString);

        void detach();
        void getClientRects([MarshalAs(UnmanagedType.Interface)] out mshtml.IHTMLRectCollection ppRectCol);
        void getBoundingClientRect([MarshalAs(UnmanagedType.Interface)] out mshtml.IHTMLRect ppRect);
    }

    [ComImport,
     Guid("305104B6-98B5-11cf-BB82-00AA00BDCE0B"),
     InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IHTMLSelection
    {
        void get_anchorNode([MarshalAs(UnmanagedType.Interface)] out mshtml.IHTMLDOMNode p);
        void get_anchorOffset(out int p);
        void get_focusNode([MarshalAs(UnmanagedType.Interface)] out mshtml.IHTMLDOMNode p);
        void get_focusOffset(out int p);
        void get_isCollapsed([MarshalAs(UnmanagedType.VariantBool)] out bool p);
        void collapse([MarshalAs(UnmanagedType.IDispatch)] object parentNode, int offset);
        void collapseToStart();
        void collapseToEnd();
        void selectAllChildren([MarshalAs(UnmanagedType.IDispatch)] object parentNode);
        void deleteFromDocument();
        void get_rangeCount(out int p);
        /// <summary>
        /// Valid indexes run from 0 to the value from get_rangeCount minus 1.
        /// </summary>
        void getRangeAt(Int32 index, [MarshalAs(UnmanagedType.Interface)] out IHTMLDOMRange ppRange);
        void addRange([MarshalAs(UnmanagedType.IDispatch)] object range);
        void removeRange([MarshalAs(UnmanagedType.IDispatch)] object range);
        void removeAllRanges();

        void toString([MarshalAs(UnmanagedType.BStr)] out string pSelectionString);
    }

    /// <summary>
    /// getSelection is the route to IHTMLSelection and from it to IHTMLDOMRange. The interface is
    /// bound by slot order, so all members, the event pairs included, must keep their positions.
    /// </summary>
    [ComImport,
     InterfaceType(ComInterfaceType.InterfaceIsDual),
     Guid("305104B7-98B5-11cf-BB82-00AA00BDCE0B")]
    public interface IHTMLWindow7
    {
        void getSelection([MarshalAs(UnmanagedType.Interface)] out IHTMLSelection ppIHTMLSelection);
        /// <summary>
        /// ppComputedStyle comes back as a raw interface pointer, which the caller must wrap or
        /// release itself.
        /// </summary>
        void getComputedStyle([MarshalAs(UnmanagedType.Interface)] mshtml.IHTMLDOMNode varArgIn, [MarshalAs(UnmanagedType.BStr)] string bstrPseudoElt, out IntPtr ppComputedStyle);
        void get_styleMedia(out IntPtr p);
        void put_performance(Object v);
        void get_performance(out Object p);
        void get_innerWidth(out int p);
        void get_innerHeight(out int p);
        void get_pageXOffset(out int p);
        void get_pageYOffset(out int p);
        void get_screenX(out int p);
        void get_screenY(out int p);
        void get_outerWidth(out int p);
        void get_outerHeight(out int p);

        /// <summary>
        /// Each handler takes two consecutive slots, put_ then get_; dropping or swapping any pair
        /// shifts every later slot.
        /// </summary>
        void put_onabort(Object v);
        void get_onabort(out Object p);
        void put_oncanplay(Object v);
        void get_oncanplay(out Object p);
        void put_oncanplaythrough(Object v);
        void get_oncanplaythrough(out Object p);
        void put_onchange(Object v);
        void get_onchange(out Object p);
        void put_onclick(Object v);
        void get_onclick(out Object p);
        void put_oncontextmenu(Object v);
        void get_oncontextmenu(out Object p);
        void put_ondblclick(Object v);
        void get_ondblclick(out Object p);
        void put_ondrag(Object v);
        void get_ondrag(out Object p);
        void put_ondragend(Object v);
        void get_ondragend(out Object p);
        void put_ondragenter(Object v);
        void get_ondragenter(out Object p);
        void put_ondragleave(Object v);
        void get_ondragleave(out Object p);
        void put_ondragover(Object v);
        void get_ondragover(out Object p);
        void put_ondragstart(Object v);
        void get_ondragstart(out Object p);
        void put_ondrop(Object v);
        void get_ondrop(out Object p);
        void put_ondurationchange(Object v);
        void get_ondurationchange(out Object p);
        void put_onfocusin(Object v);
        void get_onfocusin(out Object p);
        void put_onfocusout(Object v);
        void get_onfocusout(out Object p);
        void put_oninput(Object v);
        void get_oninput(out Object p);
        void put_onemptied(Object v);
        void get_onemptied(out Object p);
        void put_onended(Object v);
        void get_onended(out Object p);
        void put_onkeydown(Object v);
        void get_onkeydown(out Object p);
        void put_onkeypress(Object v);
        void get_onkeypress(out Object p);
        void put_onkeyup(Object v);
        void get_onkeyup(out Object p);
        void put_onloadeddata(Object v);
        void get_onloadeddata(out Object p);
        void put_onloadedmetadata(Object v);
        void get_onloadedmetadata(out Object p);
        void put_onloadstart(Object v);
        void get_onloadstart(out Object p);
        void put_onmousedown(Object v);
        void get_onmousedown(out Object p);
        void put_onmouseenter(Object v);
        void get_onmouseenter(out Object p);
        void put_onmouseleave(Object v);
        void get_onmouseleave(out Object p);
        void put_onmousemove(Object v);
        void get_onmousemove(out Object p);
        void put_onmouseout(Object v);
        void get_onmouseout(out Object p);
        void put_onmouseover(Object v);
        void get_onmouseover(out Object p);
        void put_onmouseup(Object v);
        void get_onmouseup(out Object p);
        void put_onmousewheel(Object v);
        void get_onmousewheel(out Object p);
        void put_onoffline(Object v);
        void get_onoffline(out Object p);
        void put_ononline(Object v);
        void get_ononline(out Object p);
        void put_onprogress(Object v);
        void get_onprogress(out Object p);
        void put_onratechange(Object v);
        void get_onratechange(out Object p);
        void put_onreadystatechange(Object v);
        void get_onreadystatechange(out Object p);
        void put_onreset(Object v);
        void get_onreset(out Object p);
        void put_onseeked(Object v);
        void get_onseeked(out Object p);
        void put_onseeking(Object v);
        void get_onseeking(out Object p);
        void put_onselect(Object v);
        void get_onselect(out Object p);
        void put_onstalled(Object v);
        void get_onstalled(out Object p);
        void put_onstorage(Object v);
        void get_onstorage(out Object p);
        void put_onsubmit(Object v);
        void get_onsubmit(out Object p);
        void put_onsuspend(Object v);
        void get_onsuspend(out Object p);
        void put_ontimeupdate(Object v);
        void get_ontimeupdate(out Object p);
        void put_onpause(Object v);
        void get_onpause(out Object p);
        void put_onplay(Object v);
        void get_onplay(out Object p);
        void put_onplaying(Object v);
        void get_onplaying(out Object p);
        void put_onvolumechange(Object v);
        void get_onvolumechange(out Object p);
        void put_onwaiting(Object v);
        void get_onwaiting(out Object p);
    }
}
