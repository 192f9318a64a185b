/*
 * Parses a semicolon-separated key=value string taken from a FrameworkElement's Tag into a control
 * ID, an image type and ID, a label target name, and Win32 style and extended-style bits. It also
 * carries arbitrary user data and an HwndHost reference. Create walks the entries, and style
 * entries go to ParseStyle, which looks up names in two static dictionaries. InitStyleDictionary
 * must have run before any tag with a style entry is parsed. Keys match case-insensitively; style
 * names are case-sensitive.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace WPFC
{
    /// <summary>
    /// Holds the settings parsed from one element's tag; after Create they are read back through
    /// the getters.
    /// </summary>
    public class WPFCTag
    {
        /// <summary>
        /// Only stored and returned by the HwndHost property; both constructors set it to null.
        /// </summary>
        private HwndHost mHwndHost;
        
        /// <summary>
        /// Zero means no usable ID was found in the tag.
        /// </summary>
        private int mControlID;

        /// <summary>
        /// One of the kImageType values; it stays kImageTypeNone unless a bmp, png or ico entry is
        /// parsed.
        /// </summary>
        private int mImageType;

        private int mImageID;

        /// <summary>
        /// Null unless the tag has a target entry.
        /// </summary>
        private String mTargetName;

        /// <summary>
        /// Built up with bitwise OR by ParseStyle and never reset by Create, so parsing a second
        /// tag into the same object merges the style bits.
        /// </summary>
        private UInt32 mStyle;

        private UInt32 mExStyle;

        /// <summary>
        /// When set, its text becomes the result of ToString.
        /// </summary>
        private Object mUserData;


        /// <summary>
        /// Maps style names to values, shared by every instance. Both dictionaries stay null until
        /// InitStyleDictionary runs.
        /// </summary>
        private static Dictionary<String, int> sStyleDict = null;

        private static Dictionary<String, int> sExStyleDict = null;


        /// <summary>
        /// Entry keys; each is matched case-insensitively together with a trailing '=' at the start
        /// of an entry.
        /// </summary>
        private const String kControlID = "id";

        private const String kImageBMPID = "bmp";

        private const String kImagePNGID = "png";

        private const String kImageICOID = "ico";

        private const String kLabelTargetID = "target";

        private const String kStyle = "style";

        private const String kIdentity = "WPFCTag";

        
        /// <summary>
        /// Values stored in mImageType. A bmp entry sets 1, png 2 and ico 3.
        /// </summary>
        public static int kImageTypeNone = 0;

        public static int kImageTypeBMP = 1;

        public static int kImageTypePNG = 2;

        public static int kImageTypeICO = 3;



        /// <summary>
        /// Leaves the tag empty with no parsing; mTargetName and mUserData stay null.
        /// </summary>
        public WPFCTag()
        {
            mControlID = 0;
            mImageType = kImageTypeNone;
            mImageID = 0;
            mStyle = 0u;
            mExStyle = 0u;
            mHwndHost = null;
        }


        /// <summary>
        /// Parses the element's tag at once. Create's result is dropped, so an element without
        /// usable tag text gives an object with default values.
        /// </summary>
        public WPFCTag(FrameworkElement element)
        {
            mControlID = 0;
            mImageType = kImageTypeNone;
            mImageID = 0;
            mStyle = 0u;
            mExStyle = 0u;
            mHwndHost = null;

            Create(element);
        }


        /// <summary>
        /// Returns false when Tag is not a string, is empty, or has no entries after splitting.
        /// Otherwise it returns true, even if no entry was recognised. Invalid numbers make
        /// int.Parse throw, leaving any fields set by earlier entries.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Create(FrameworkElement element)
        {
            int i;
            int tagStrCount;

            String strValue;

            String[] tagCompArray;

            String tagString = element.Tag as String;

            if (tagString == null)
                return false;

            if (tagString.Length == 0)
                return false;


            // Only the space character is removed, before splitting on ';', and empty entries are
            // dropped. "id = 5 ;; bmp=3" becomes "id=5" and "bmp=3".
            tagCompArray = tagString.Replace(" ", "").Split(new String[] { ";" }, StringSplitOptions.RemoveEmptyEntries);

            tagStrCount = tagCompArray.Length;

            // A tag such as ";;;" leaves no entries.
            if (tagStrCount == 0)
                return false;


            // Entries are handled in order, so a repeated id, image or target entry overwrites the
            // earlier one, while style entries add up. Entries matching no key are ignored.
            for (i = 0; i < tagStrCount; i++)
            {
                strValue = tagCompArray[i];

                if (strValue.StartsWith(kControlID + "=", StringComparison.OrdinalIgnoreCase))
                {
                    String stringID = strValue.Substring(kControlID.Length + 1);

                    // Throws FormatException for text such as "id=abc" and OverflowException for
                    // values outside the int range.
                    mControlID = int.Parse(stringID);
                }
                else if (strValue.StartsWith(kImageBMPID + "=", StringComparison.OrdinalIgnoreCase))
                {
                    String bmpID = strValue.Substring(kImageBMPID.Length + 1);

                    mImageID = int.Parse(bmpID);

                    // bmp, png and ico all write the same two fields, so the last image entry
                    // decides both type and ID.
                    mImageType = kImageTypeBMP;
                }
                else if (strValue.StartsWith(kImagePNGID + "=", StringComparison.OrdinalIgnoreCase))
                {
                    String pngID = strValue.Substring(kImagePNGID.Length + 1);

                    mImageID = int.Parse(pngID);

                    mImageType = kImageTypePNG;
                }
                else if (strValue.StartsWith(kImageICOID + "=", StringComparison.OrdinalIgnoreCase))
                {
                    String icoID = strValue.Substring(kImageICOID.Length + 1);

                    mImageID = int.Parse(icoID);

                    mImageType = kImageTypeICO;
                }
                else if (strValue.StartsWith(kLabelTargetID + "=", StringComparison.OrdinalIgnoreCase))
                {
                    mTargetName = strValue.Substring(kLabelTargetID.Length + 1);
                }
                else if (strValue.StartsWith(kStyle + "=", StringComparison.OrdinalIgnoreCase))
                {
                    String styleString = strValue.Substring(kStyle.Length + 1);

                    // ParseStyle reads the static dictionaries, so without a prior
                    // InitStyleDictionary this throws NullReferenceException.
                    ParseStyle(styleString);
                }
            }// for ...


            // Fallback when no nonzero ID was parsed, including an explicit "id=0". For elements
            // that are not window types, a bare number in the first entry is used: "1005;bmp=3"
            // gives 1005. If the first entry is not a number, TryParse sets the ID to 0.
            if (mControlID == 0)
            {
                if (WPFCHelper.IsWindowType(element) == false)
                {
                    int.TryParse(tagCompArray[0], out mControlID);
                }
            }

            return true;
        }


        public int GetControlID()
        {
            return mControlID;
        }


        public int GetImageType()
        {
            return mImageType;
        }


        public void SetImageType(int type)
        {
            mImageType= type;
        }


        public int GetImageID()
        {
            return mImageID;
        }


        public void SetImageID(int nID)
        {
            mImageID = nID;
        }


        public String GetLabelTargetName()
        {
            return mTargetName;
        }


        public UInt32 GetStyle()
        {
            return mStyle;
        }


        /// <summary>
        /// Includes the 0x400 bit that ParseStyle adds for DS_CONTEXTHELP.
        /// </summary>
        public UInt32 GetExStyle()
        {
            return mExStyle;
        }


        public Object GetUserData()
        {
            return mUserData;
        }


        public void SetUserData(Object data)
        {
            mUserData = data;
        }


        /// <summary>
        /// Splits a style value on '|' and ORs each known name into the style or extended style.
        /// The style dictionary is checked first. Unknown names are ignored.
        /// "WS_CHILD|WS_VISIBLE|WS_EX_CLIENTEDGE" gives style 0x50000000 and extended style 0x200.
        /// </summary>
        private void ParseStyle(String valueString)
        {
            int i;
            int scount;

            int styleValue;
            String strValue;

            String[] styleString = valueString.Replace(" ", "").Split(new String[] { "|" }, StringSplitOptions.RemoveEmptyEntries);

            for (i = 0, scount = styleString.Length; i < scount; i++)
            {
                strValue = styleString[i];

                if (strValue != null)
                {
                    styleValue = 0;

                    if (sStyleDict.TryGetValue(strValue, out styleValue))
                    {
                        // The cast back to UInt32 restores the full bit pattern of values stored
                        // as negative ints: WS_POPUP's -2147483648 becomes 0x80000000.
                        mStyle |= (UInt32)styleValue;

                        if (strValue == "DS_CONTEXTHELP")
                        {
                            // DS_CONTEXTHELP also sets 0x400, the same bit as WS_EX_CONTEXTHELP in
                            // the extended dictionary.
                            mExStyle |= 0x00000400;
                        }
                    }
                    else if (sExStyleDict.TryGetValue(strValue, out styleValue))
                    {
                        mExStyle |= (UInt32)styleValue;
                    }
                }
            }//for ...
        }


        /// <summary>
        /// Fills each dictionary only when it is still null, so later calls do nothing. Each name
        /// appears once; Dictionary.Add would throw ArgumentException on a repeated name. All
        /// control families share one dictionary, so their low bits overlap: BS_DEFPUSHBUTTON,
        /// ES_CENTER, CBS_SIMPLE, LBS_NOTIFY and SS_CENTER all store 1, and the meaning depends on
        /// the control that receives the style.
        /// </summary>
        public static void InitStyleDictionary()
        {
            if (sStyleDict == null)
            {
                sStyleDict = new Dictionary<string, int>();

                // Zero-valued names such as WS_OVERLAPPED are accepted but add no bits when ORed
                // in.
                sStyleDict.Add("WS_OVERLAPPED", unchecked((int)0x00000000L));
                // 0x80000000 is above int.MaxValue, so the unchecked cast wraps it to int.MinValue
                // with the same bit pattern.
                sStyleDict.Add("WS_POPUP", unchecked((int)0x80000000L));
                sStyleDict.Add("WS_CHILD", 0x40000000);
                sStyleDict.Add("WS_MINIMIZE", 0x20000000);
                sStyleDict.Add("WS_VISIBLE", 0x10000000);
                sStyleDict.Add("WS_DISABLED", 0x08000000);
                sStyleDict.Add("WS_CLIPSIBLINGS", 0x04000000);
                sStyleDict.Add("WS_CLIPCHILDREN", 0x02000000);
                sStyleDict.Add("WS_MAXIMIZE", 0x01000000);
                sStyleDict.Add("WS_CAPTION", 0x00C00000);      /* WS_BORDER | WS_DLGFRAME  */
                sStyleDict.Add("WS_BORDER", 0x00800000);
                sStyleDict.Add("WS_DLGFRAME", 0x00400000);
                sStyleDict.Add("WS_VSCROLL", 0x00200000);
                sStyleDict.Add("WS_HSCROLL", 0x00100000);
                sStyleDict.Add("WS_SYSMENU", 0x00080000);
                sStyleDict.Add("WS_THICKFRAME", 0x00040000);
                sStyleDict.Add("WS_GROUP", 0x00020000);
                sStyleDict.Add("WS_TABSTOP", 0x00010000);

                // These reuse the bits of WS_GROUP and WS_TABSTOP, so the stored style cannot tell
                // the two pairs apart.
                sStyleDict.Add("WS_MINIMIZEBOX", 0x00020000);
                sStyleDict.Add("WS_MAXIMIZEBOX", 0x00010000);

                sStyleDict.Add("WS_TILED", unchecked((int)0x00000000L));
                sStyleDict.Add("WS_ICONIC", 0x20000000);
                sStyleDict.Add("WS_SIZEBOX", 0x00040000);

                // Adding the parts: 0xC00000 + 0x80000 + 0x40000 + 0x20000 + 0x10000 = 0xCF0000.
                // WS_OVERLAPPEDWINDOW has the same value.
                sStyleDict.Add("WS_TILEDWINDOW", unchecked((int)0x00CF0000L));    /* WS_OVERLAPPED | WS_CAPTION | WS_SYSMENU | WS_THICKFRAME | WS_MINIMIZEBOX | WS_MAXIMIZEBOX  */
                sStyleDict.Add("WS_OVERLAPPEDWINDOW", unchecked((int)0x00CF0000L));
                // WS_POPUP 0x80000000 | WS_BORDER 0x800000 | WS_SYSMENU 0x80000 = 0x80880000.
                sStyleDict.Add("WS_POPUPWINDOW", unchecked((int)0x80880000L));
                sStyleDict.Add("WS_CHILDWINDOW", 0x40000000);

                /* Button Control Styles */

                sStyleDict.Add("BS_PUSHBUTTON", unchecked((int)0x00000000L));
                // Button types are numbers in the low 4 bits (BS_TYPEMASK), not flags, so ORing
                // two types mixes them: BS_CHECKBOX | BS_RADIOBUTTON gives 2 | 4 = 6, the value of
                // BS_AUTO3STATE.
                sStyleDict.Add("BS_DEFPUSHBUTTON", unchecked((int)0x00000001L));
                sStyleDict.Add("BS_CHECKBOX", unchecked((int)0x00000002L));
                sStyleDict.Add("BS_AUTOCHECKBOX", unchecked((int)0x00000003L));
                sStyleDict.Add("BS_RADIOBUTTON", unchecked((int)0x00000004L));
                sStyleDict.Add("BS_3STATE", unchecked((int)0x00000005L));
                sStyleDict.Add("BS_AUTO3STATE", unchecked((int)0x00000006L));
                sStyleDict.Add("BS_GROUPBOX", unchecked((int)0x00000007L));
                sStyleDict.Add("BS_USERBUTTON", unchecked((int)0x00000008L));
                sStyleDict.Add("BS_AUTORADIOBUTTON", unchecked((int)0x00000009L));
                sStyleDict.Add("BS_PUSHBOX", unchecked((int)0x0000000AL));
                sStyleDict.Add("BS_OWNERDRAW", unchecked((int)0x0000000BL));
                sStyleDict.Add("BS_TYPEMASK", unchecked((int)0x0000000FL));
                sStyleDict.Add("BS_LEFTTEXT", unchecked((int)0x00000020L));
                sStyleDict.Add("BS_TEXT", unchecked((int)0x00000000L));
                sStyleDict.Add("BS_ICON", 0x00000040);
                sStyleDict.Add("BS_BITMAP", 0x00000080);
                sStyleDict.Add("BS_LEFT", 0x00000100);
                sStyleDict.Add("BS_RIGHT", 0x00000200);
                // BS_CENTER is BS_LEFT | BS_RIGHT, and BS_VCENTER below is BS_TOP | BS_BOTTOM.
                sStyleDict.Add("BS_CENTER", 0x00000300);
                sStyleDict.Add("BS_TOP", 0x00000400);
                sStyleDict.Add("BS_BOTTOM", 0x00000800);
                sStyleDict.Add("BS_VCENTER", 0x00000C00);
                sStyleDict.Add("BS_PUSHLIKE", 0x00001000);
                sStyleDict.Add("BS_MULTILINE", 0x00002000);
                sStyleDict.Add("BS_NOTIFY", 0x00004000);
                sStyleDict.Add("BS_FLAT", 0x00008000);
                // Same bit as BS_LEFTTEXT.
                sStyleDict.Add("BS_RIGHTBUTTON", 0x00000020);

                /* Edit Control Styles */
                sStyleDict.Add("ES_LEFT", unchecked((int)0x0000));
                sStyleDict.Add("ES_CENTER", unchecked((int)0x0001));
                sStyleDict.Add("ES_RIGHT", unchecked((int)0x0002));
                sStyleDict.Add("ES_MULTILINE", unchecked((int)0x0004));
                sStyleDict.Add("ES_UPPERCASE", unchecked((int)0x0008));
                sStyleDict.Add("ES_LOWERCASE", unchecked((int)0x0010));
                sStyleDict.Add("ES_PASSWORD", unchecked((int)0x0020));
                sStyleDict.Add("ES_AUTOVSCROLL", unchecked((int)0x0040));
                sStyleDict.Add("ES_AUTOHSCROLL", unchecked((int)0x0080));
                sStyleDict.Add("ES_NOHIDESEL", unchecked((int)0x0100));
                sStyleDict.Add("ES_OEMCONVERT", unchecked((int)0x0400));
                sStyleDict.Add("ES_READONLY", unchecked((int)0x0800));
                sStyleDict.Add("ES_WANTRETURN", unchecked((int)0x1000));
                sStyleDict.Add("ES_NUMBER", unchecked((int)0x2000));


                /* Combo Box styles */
                sStyleDict.Add("CBS_SIMPLE", 0x00000001);
                sStyleDict.Add("CBS_DROPDOWN", 0x00000002);
                // Equal to CBS_SIMPLE | CBS_DROPDOWN, so naming both of those gives the same
                // result.
                sStyleDict.Add("CBS_DROPDOWNLIST", 0x00000003);
                sStyleDict.Add("CBS_OWNERDRAWFIXED", 0x00000010);
                sStyleDict.Add("CBS_OWNERDRAWVARIABLE", 0x00000020);
                sStyleDict.Add("CBS_AUTOHSCROLL", 0x00000040);
                sStyleDict.Add("CBS_OEMCONVERT", 0x00000080);
                sStyleDict.Add("CBS_SORT", 0x00000100);
                sStyleDict.Add("CBS_HASSTRINGS", 0x00000200);
                sStyleDict.Add("CBS_NOINTEGRALHEIGHT", 0x00000400);
                sStyleDict.Add("CBS_DISABLENOSCROLL", 0x00000800);
                sStyleDict.Add("CBS_UPPERCASE", 0x00002000);
                sStyleDict.Add("CBS_LOWERCASE", 0x00004000);
 

                sStyleDict.Add("LVS_ICON", 0x0000);
                sStyleDict.Add("LVS_REPORT", 0x0001);
                sStyleDict.Add("LVS_SMALLICON", 0x0002);
                sStyleDict.Add("LVS_LIST", 0x0003);
                // LVS_TYPEMASK has the same value as LVS_LIST, so naming it selects the list view
                // type.
                sStyleDict.Add("LVS_TYPEMASK", 0x0003);
                sStyleDict.Add("LVS_SINGLESEL", 0x0004);
                sStyleDict.Add("LVS_SHOWSELALWAYS", 0x0008);
                sStyleDict.Add("LVS_SORTASCENDING", 0x0010);
                sStyleDict.Add("LVS_SORTDESCENDING", 0x0020);
                sStyleDict.Add("LVS_SHAREIMAGELISTS", 0x0040);
                sStyleDict.Add("LVS_NOLABELWRAP", 0x0080);
                sStyleDict.Add("LVS_AUTOARRANGE", 0x0100);
                sStyleDict.Add("LVS_EDITLABELS", 0x0200);
                sStyleDict.Add("LVS_OWNERDATA", 0x1000);
                sStyleDict.Add("LVS_NOSCROLL", 0x2000);
                sStyleDict.Add("LVS_ALIGNLEFT", 0x0800);
                sStyleDict.Add("LVS_ALIGNMASK", 0x0c00);
                sStyleDict.Add("LVS_NOCOLUMNHEADER", 0x4000);
                sStyleDict.Add("LVS_NOSORTHEADER", 0x8000);

                /* List box styles */

                sStyleDict.Add("LBS_NOTIFY", 0x00000001);
                sStyleDict.Add("LBS_SORT", 0x00000002);
                sStyleDict.Add("LBS_NOREDRAW", 0x00000004);
                sStyleDict.Add("LBS_MULTIPLESEL", 0x00000008);
                sStyleDict.Add("LBS_OWNERDRAWFIXED", 0x00000010);
                sStyleDict.Add("LBS_OWNERDRAWVARIABLE", 0x00000020);
                sStyleDict.Add("LBS_HASSTRINGS", 0x00000040);
                sStyleDict.Add("LBS_USETABSTOPS", 0x00000080);
                sStyleDict.Add("LBS_NOINTEGRALHEIGHT", 0x00000100);
                sStyleDict.Add("LBS_MULTICOLUMN", 0x00000200);
                sStyleDict.Add("LBS_WANTKEYBOARDINPUT", 0x00000400);
                sStyleDict.Add("LBS_EXTENDEDSEL", 0x00000800);
                sStyleDict.Add("LBS_DISABLENOSCROLL", 0x00001000);
                sStyleDict.Add("LBS_NODATA", 0x00002000);
                sStyleDict.Add("LBS_NOSEL", 0x00004000);
                sStyleDict.Add("LBS_COMBOBOX", 0x00008000);

                // LBS_NOTIFY | LBS_SORT | WS_VSCROLL | WS_BORDER = 0x00A00003.
                sStyleDict.Add("LBS_STANDARD", (0x00000001 | 0x00000002 | 0x00200000 | 0x00800000));


                /* Static Control Constants */

                sStyleDict.Add("SS_LEFT", 0x00000000);
                sStyleDict.Add("SS_CENTER", 0x00000001);
                sStyleDict.Add("SS_RIGHT", 0x00000002);
                sStyleDict.Add("SS_ICON", 0x00000003);
                sStyleDict.Add("SS_BLACKRECT", 0x00000004);
                sStyleDict.Add("SS_GRAYRECT", 0x00000005);
                sStyleDict.Add("SS_WHITERECT", 0x00000006);
                sStyleDict.Add("SS_BLACKFRAME", 0x00000007);
                sStyleDict.Add("SS_GRAYFRAME", 0x00000008);
                sStyleDict.Add("SS_WHITEFRAME", 0x00000009);
                sStyleDict.Add("SS_USERITEM", 0x0000000A);
                sStyleDict.Add("SS_SIMPLE", 0x0000000B);
                sStyleDict.Add("SS_LEFTNOWORDWRAP", 0x0000000C);
                sStyleDict.Add("SS_OWNERDRAW", 0x0000000D);
                sStyleDict.Add("SS_BITMAP", 0x0000000E);
                sStyleDict.Add("SS_ENHMETAFILE", 0x0000000F);
                sStyleDict.Add("SS_ETCHEDHORZ", 0x00000010);
                sStyleDict.Add("SS_ETCHEDVERT", 0x00000011);
                sStyleDict.Add("SS_ETCHEDFRAME", 0x00000012);
                // Static types 0 to 0x12 are numbers inside this 5-bit mask, so ORing SS_ICON (3)
                // and SS_BLACKRECT (4) gives 7, the value of SS_BLACKFRAME.
                sStyleDict.Add("SS_TYPEMASK", 0x0000001F);
                sStyleDict.Add("SS_REALSIZECONTROL", 0x00000040);
                sStyleDict.Add("SS_NOPREFIX", 0x00000080); /* Don't do "&" character translation  */
                sStyleDict.Add("SS_NOTIFY", 0x00000100);
                sStyleDict.Add("SS_CENTERIMAGE", 0x00000200);
                sStyleDict.Add("SS_RIGHTJUST", 0x00000400);
                sStyleDict.Add("SS_REALSIZEIMAGE", 0x00000800);
                sStyleDict.Add("SS_SUNKEN", 0x00001000);
                sStyleDict.Add("SS_EDITCONTROL", 0x00002000);
                sStyleDict.Add("SS_ENDELLIPSIS", 0x00004000);
                sStyleDict.Add("SS_PATHELLIPSIS", 0x00008000);
                // SS_END and SS_PATH ellipsis bits combined, 0x4000 | 0x8000; it equals
                // SS_ELLIPSISMASK.
                sStyleDict.Add("SS_WORDELLIPSIS", 0x0000C000);
                sStyleDict.Add("SS_ELLIPSISMASK", 0x0000C000);


                // Shares 0x2000 with ES_NUMBER, SS_EDITCONTROL and LBS_NODATA; only this name also
                // gets the extended bit in ParseStyle.
                sStyleDict.Add("DS_CONTEXTHELP", 0x00002000);
            }


            // Looked up only for names not found in sStyleDict.
            if (sExStyleDict == null)
            {
                sExStyleDict = new Dictionary<string, int>();

                sExStyleDict.Add("WS_EX_DLGMODALFRAME", 0x00000001);
                sExStyleDict.Add("WS_EX_NOPARENTNOTIFY", 0x00000004);
                sExStyleDict.Add("WS_EX_TOPMOST", 0x00000008);
                sExStyleDict.Add("WS_EX_ACCEPTFILES", 0x00000010);
                sExStyleDict.Add("WS_EX_TRANSPARENT", 0x00000020);
                sExStyleDict.Add("WS_EX_MDICHILD", 0x00000040);
                sExStyleDict.Add("WS_EX_TOOLWINDOW", 0x00000080);
                sExStyleDict.Add("WS_EX_WINDOWEDGE", 0x00000100);
                sExStyleDict.Add("WS_EX_CLIENTEDGE", 0x00000200);
                sExStyleDict.Add("WS_EX_CONTEXTHELP", 0x00000400);
                sExStyleDict.Add("WS_EX_RIGHT", 0x00001000);
                // WS_EX_LEFT, WS_EX_LTRREADING and WS_EX_RIGHTSCROLLBAR are zero, so they are
                // accepted but change nothing.
                sExStyleDict.Add("WS_EX_LEFT", 0x00000000);
                sExStyleDict.Add("WS_EX_RTLREADING", 0x00002000);
                sExStyleDict.Add("WS_EX_LTRREADING", 0x00000000);
                sExStyleDict.Add("WS_EX_LEFTSCROLLBAR", 0x00004000);
                sExStyleDict.Add("WS_EX_RIGHTSCROLLBAR", 0x00000000);
                sExStyleDict.Add("WS_EX_CONTROLPARENT", 0x00010000);
                sExStyleDict.Add("WS_EX_STATICEDGE", 0x00020000);
                sExStyleDict.Add("WS_EX_APPWINDOW", 0x00040000);

                // 0x100 | 0x200 = 0x300.
                sExStyleDict.Add("WS_EX_OVERLAPPEDWINDOW", (0x00000100 | 0x00000200));
                // 0x100 | 0x80 | 0x8 = 0x188.
                sExStyleDict.Add("WS_EX_PALETTEWINDOW", (0x00000100 | 0x00000080 | 0x00000008));

                sExStyleDict.Add("WS_EX_LAYERED", 0x00080000);
                sExStyleDict.Add("WS_EX_NOREDIRECTIONBITMAP", 0x00200000);
                sExStyleDict.Add("WS_EX_LAYOUTRTL", 0x00400000); //Arabic, Hebrew, and others 
                sExStyleDict.Add("WS_EX_COMPOSITED", 0x02000000);
                sExStyleDict.Add("WS_EX_NOACTIVATE", 0x08000000);
            }
        }


        /// <summary>
        /// Returns the user data's own text when set, otherwise the fixed identity string, so the
        /// text of an element that carries this tag shows the user data.
        /// </summary>
        public override String ToString()
        {
            Object data = mUserData;

            if (data != null)
            {
                return data.ToString();
            }

            return kIdentity;
        }


        /// <summary>
        /// Plain storage with no checks and no link to the parsed settings.
        /// </summary>
        public HwndHost HwndHost
        {
            get { return this.mHwndHost; }
            set { this.mHwndHost = value; }
        }
    }
}
