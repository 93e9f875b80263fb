#pragma warning disable 1591

namespace PridaRen {
	public partial class Resource {

		public partial class Style {
			
			// aapt resource value: 0x7f0a00b0
			public const int AlertDialog_AppCompat = 2131493040;
			
			// aapt resource value: 0x7f0a00b1
			public const int AlertDialog_AppCompat_Light = 2131493041;
			
			// aapt resource value: 0x7f0a00b2
			public const int Animation_AppCompat_Dialog = 2131493042;
			
			// aapt resource value: 0x7f0a00b3
			public const int Animation_AppCompat_DropDownUp = 2131493043;
			
			// aapt resource value: 0x7f0a00b4
			public const int Animation_AppCompat_Tooltip = 2131493044;
			
			// aapt resource value: 0x7f0a017c
			public const int Animation_Design_BottomSheetDialog = 2131493244;
			
			// aapt resource value: 0x7f0a01a1
			public const int AppTheme = 2131493281;
			
			// aapt resource value: 0x7f0a01a2
			public const int AppTheme_ActionBar_TitleTextStyle = 2131493282;
			
			// aapt resource value: 0x7f0a01ab
			public const int AppTheme_ButtonBar_AlertDialog = 2131493291;
			
			// aapt resource value: 0x7f0a01a8
			public const int AppTheme_DialogTheme = 2131493288;
			
			// aapt resource value: 0x7f0a01ad
			public const int AppTheme_TextAppearance_DialogWindowTitle = 2131493293;
			
			// aapt resource value: 0x7f0a00b5
			public const int Base_AlertDialog_AppCompat = 2131493045;
			
			// aapt resource value: 0x7f0a00b6
			public const int Base_AlertDialog_AppCompat_Light = 2131493046;
			
			// aapt resource value: 0x7f0a00b7
			public const int Base_Animation_AppCompat_Dialog = 2131493047;
			
			// aapt resource value: 0x7f0a00b8
			public const int Base_Animation_AppCompat_DropDownUp = 2131493048;
			
			// aapt resource value: 0x7f0a00b9
			public const int Base_Animation_AppCompat_Tooltip = 2131493049;
			
			// aapt resource value: 0x7f0a0010
			public const int Base_CardView = 2131492880;
			
			// aapt resource value: 0x7f0a00ba
			public const int Base_DialogWindowTitle_AppCompat = 2131493050;
			
			// aapt resource value: 0x7f0a00bb
			public const int Base_DialogWindowTitleBackground_AppCompat = 2131493051;
			
			// aapt resource value: 0x7f0a004c
			public const int Base_TextAppearance_AppCompat = 2131492940;
			
			// aapt resource value: 0x7f0a004d
			public const int Base_TextAppearance_AppCompat_Body1 = 2131492941;
			
			// aapt resource value: 0x7f0a004e
			public const int Base_TextAppearance_AppCompat_Body2 = 2131492942;
			
			// aapt resource value: 0x7f0a003a
			public const int Base_TextAppearance_AppCompat_Button = 2131492922;
			
			// aapt resource value: 0x7f0a004f
			public const int Base_TextAppearance_AppCompat_Caption = 2131492943;
			
			// aapt resource value: 0x7f0a0050
			public const int Base_TextAppearance_AppCompat_Display1 = 2131492944;
			
			// aapt resource value: 0x7f0a0051
			public const int Base_TextAppearance_AppCompat_Display2 = 2131492945;
			
			// aapt resource value: 0x7f0a0052
			public const int Base_TextAppearance_AppCompat_Display3 = 2131492946;
			
			// aapt resource value: 0x7f0a0053
			public const int Base_TextAppearance_AppCompat_Display4 = 2131492947;
			
			// aapt resource value: 0x7f0a0054
			public const int Base_TextAppearance_AppCompat_Headline = 2131492948;
			
			// aapt resource value: 0x7f0a001e
			public const int Base_TextAppearance_AppCompat_Inverse = 2131492894;
			
			// aapt resource value: 0x7f0a0055
			public const int Base_TextAppearance_AppCompat_Large = 2131492949;
			
			// aapt resource value: 0x7f0a001f
			public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131492895;
			
			// aapt resource value: 0x7f0a0056
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131492950;
			
			// aapt resource value: 0x7f0a0057
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131492951;
			
			// aapt resource value: 0x7f0a0058
			public const int Base_TextAppearance_AppCompat_Medium = 2131492952;
			
			// aapt resource value: 0x7f0a0020
			public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131492896;
			
			// aapt resource value: 0x7f0a0059
			public const int Base_TextAppearance_AppCompat_Menu = 2131492953;
			
			// aapt resource value: 0x7f0a00bc
			public const int Base_TextAppearance_AppCompat_SearchResult = 2131493052;
			
			// aapt resource value: 0x7f0a005a
			public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131492954;
			
			// aapt resource value: 0x7f0a005b
			public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131492955;
			
			// aapt resource value: 0x7f0a005c
			public const int Base_TextAppearance_AppCompat_Small = 2131492956;
			
			// aapt resource value: 0x7f0a0021
			public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131492897;
			
			// aapt resource value: 0x7f0a005d
			public const int Base_TextAppearance_AppCompat_Subhead = 2131492957;
			
			// aapt resource value: 0x7f0a0022
			public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131492898;
			
			// aapt resource value: 0x7f0a005e
			public const int Base_TextAppearance_AppCompat_Title = 2131492958;
			
			// aapt resource value: 0x7f0a0023
			public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131492899;
			
			// aapt resource value: 0x7f0a00bd
			public const int Base_TextAppearance_AppCompat_Tooltip = 2131493053;
			
			// aapt resource value: 0x7f0a00a1
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493025;
			
			// aapt resource value: 0x7f0a005f
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131492959;
			
			// aapt resource value: 0x7f0a0060
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131492960;
			
			// aapt resource value: 0x7f0a0061
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131492961;
			
			// aapt resource value: 0x7f0a0062
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131492962;
			
			// aapt resource value: 0x7f0a0063
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131492963;
			
			// aapt resource value: 0x7f0a0064
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131492964;
			
			// aapt resource value: 0x7f0a0065
			public const int Base_TextAppearance_AppCompat_Widget_Button = 2131492965;
			
			// aapt resource value: 0x7f0a00a8
			public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131493032;
			
			// aapt resource value: 0x7f0a00a9
			public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2131493033;
			
			// aapt resource value: 0x7f0a00a2
			public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131493026;
			
			// aapt resource value: 0x7f0a00be
			public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131493054;
			
			// aapt resource value: 0x7f0a0066
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131492966;
			
			// aapt resource value: 0x7f0a0067
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131492967;
			
			// aapt resource value: 0x7f0a0068
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131492968;
			
			// aapt resource value: 0x7f0a0069
			public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131492969;
			
			// aapt resource value: 0x7f0a006a
			public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131492970;
			
			// aapt resource value: 0x7f0a00bf
			public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493055;
			
			// aapt resource value: 0x7f0a006b
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131492971;
			
			// aapt resource value: 0x7f0a006c
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131492972;
			
			// aapt resource value: 0x7f0a006d
			public const int Base_Theme_AppCompat = 2131492973;
			
			// aapt resource value: 0x7f0a00c0
			public const int Base_Theme_AppCompat_CompactMenu = 2131493056;
			
			// aapt resource value: 0x7f0a0024
			public const int Base_Theme_AppCompat_Dialog = 2131492900;
			
			// aapt resource value: 0x7f0a0025
			public const int Base_Theme_AppCompat_Dialog_Alert = 2131492901;
			
			// aapt resource value: 0x7f0a00c1
			public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131493057;
			
			// aapt resource value: 0x7f0a0026
			public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131492902;
			
			// aapt resource value: 0x7f0a0014
			public const int Base_Theme_AppCompat_DialogWhenLarge = 2131492884;
			
			// aapt resource value: 0x7f0a006e
			public const int Base_Theme_AppCompat_Light = 2131492974;
			
			// aapt resource value: 0x7f0a00c2
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131493058;
			
			// aapt resource value: 0x7f0a0027
			public const int Base_Theme_AppCompat_Light_Dialog = 2131492903;
			
			// aapt resource value: 0x7f0a0028
			public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131492904;
			
			// aapt resource value: 0x7f0a00c3
			public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131493059;
			
			// aapt resource value: 0x7f0a0029
			public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131492905;
			
			// aapt resource value: 0x7f0a0015
			public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131492885;
			
			// aapt resource value: 0x7f0a00c4
			public const int Base_ThemeOverlay_AppCompat = 2131493060;
			
			// aapt resource value: 0x7f0a00c5
			public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131493061;
			
			// aapt resource value: 0x7f0a00c6
			public const int Base_ThemeOverlay_AppCompat_Dark = 2131493062;
			
			// aapt resource value: 0x7f0a00c7
			public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131493063;
			
			// aapt resource value: 0x7f0a002a
			public const int Base_ThemeOverlay_AppCompat_Dialog = 2131492906;
			
			// aapt resource value: 0x7f0a002b
			public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2131492907;
			
			// aapt resource value: 0x7f0a00c8
			public const int Base_ThemeOverlay_AppCompat_Light = 2131493064;
			
			// aapt resource value: 0x7f0a002c
			public const int Base_V11_Theme_AppCompat_Dialog = 2131492908;
			
			// aapt resource value: 0x7f0a002d
			public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131492909;
			
			// aapt resource value: 0x7f0a002e
			public const int Base_V11_ThemeOverlay_AppCompat_Dialog = 2131492910;
			
			// aapt resource value: 0x7f0a0036
			public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131492918;
			
			// aapt resource value: 0x7f0a0037
			public const int Base_V12_Widget_AppCompat_EditText = 2131492919;
			
			// aapt resource value: 0x7f0a017d
			public const int Base_V14_Widget_Design_AppBarLayout = 2131493245;
			
			// aapt resource value: 0x7f0a006f
			public const int Base_V21_Theme_AppCompat = 2131492975;
			
			// aapt resource value: 0x7f0a0070
			public const int Base_V21_Theme_AppCompat_Dialog = 2131492976;
			
			// aapt resource value: 0x7f0a0071
			public const int Base_V21_Theme_AppCompat_Light = 2131492977;
			
			// aapt resource value: 0x7f0a0072
			public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131492978;
			
			// aapt resource value: 0x7f0a0073
			public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2131492979;
			
			// aapt resource value: 0x7f0a0179
			public const int Base_V21_Widget_Design_AppBarLayout = 2131493241;
			
			// aapt resource value: 0x7f0a009f
			public const int Base_V22_Theme_AppCompat = 2131493023;
			
			// aapt resource value: 0x7f0a00a0
			public const int Base_V22_Theme_AppCompat_Light = 2131493024;
			
			// aapt resource value: 0x7f0a00a3
			public const int Base_V23_Theme_AppCompat = 2131493027;
			
			// aapt resource value: 0x7f0a00a4
			public const int Base_V23_Theme_AppCompat_Light = 2131493028;
			
			// aapt resource value: 0x7f0a00ac
			public const int Base_V26_Theme_AppCompat = 2131493036;
			
			// aapt resource value: 0x7f0a00ad
			public const int Base_V26_Theme_AppCompat_Light = 2131493037;
			
			// aapt resource value: 0x7f0a00ae
			public const int Base_V26_Widget_AppCompat_Toolbar = 2131493038;
			
			// aapt resource value: 0x7f0a017b
			public const int Base_V26_Widget_Design_AppBarLayout = 2131493243;
			
			// aapt resource value: 0x7f0a00c9
			public const int Base_V7_Theme_AppCompat = 2131493065;
			
			// aapt resource value: 0x7f0a00ca
			public const int Base_V7_Theme_AppCompat_Dialog = 2131493066;
			
			// aapt resource value: 0x7f0a00cb
			public const int Base_V7_Theme_AppCompat_Light = 2131493067;
			
			// aapt resource value: 0x7f0a00cc
			public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131493068;
			
			// aapt resource value: 0x7f0a00cd
			public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2131493069;
			
			// aapt resource value: 0x7f0a00ce
			public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131493070;
			
			// aapt resource value: 0x7f0a00cf
			public const int Base_V7_Widget_AppCompat_EditText = 2131493071;
			
			// aapt resource value: 0x7f0a00d0
			public const int Base_V7_Widget_AppCompat_Toolbar = 2131493072;
			
			// aapt resource value: 0x7f0a00d1
			public const int Base_Widget_AppCompat_ActionBar = 2131493073;
			
			// aapt resource value: 0x7f0a00d2
			public const int Base_Widget_AppCompat_ActionBar_Solid = 2131493074;
			
			// aapt resource value: 0x7f0a00d3
			public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131493075;
			
			// aapt resource value: 0x7f0a0074
			public const int Base_Widget_AppCompat_ActionBar_TabText = 2131492980;
			
			// aapt resource value: 0x7f0a0075
			public const int Base_Widget_AppCompat_ActionBar_TabView = 2131492981;
			
			// aapt resource value: 0x7f0a0076
			public const int Base_Widget_AppCompat_ActionButton = 2131492982;
			
			// aapt resource value: 0x7f0a0077
			public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131492983;
			
			// aapt resource value: 0x7f0a0078
			public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131492984;
			
			// aapt resource value: 0x7f0a00d4
			public const int Base_Widget_AppCompat_ActionMode = 2131493076;
			
			// aapt resource value: 0x7f0a00d5
			public const int Base_Widget_AppCompat_ActivityChooserView = 2131493077;
			
			// aapt resource value: 0x7f0a0038
			public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131492920;
			
			// aapt resource value: 0x7f0a0079
			public const int Base_Widget_AppCompat_Button = 2131492985;
			
			// aapt resource value: 0x7f0a007a
			public const int Base_Widget_AppCompat_Button_Borderless = 2131492986;
			
			// aapt resource value: 0x7f0a007b
			public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131492987;
			
			// aapt resource value: 0x7f0a00d6
			public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493078;
			
			// aapt resource value: 0x7f0a00a5
			public const int Base_Widget_AppCompat_Button_Colored = 2131493029;
			
			// aapt resource value: 0x7f0a007c
			public const int Base_Widget_AppCompat_Button_Small = 2131492988;
			
			// aapt resource value: 0x7f0a007d
			public const int Base_Widget_AppCompat_ButtonBar = 2131492989;
			
			// aapt resource value: 0x7f0a00d7
			public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131493079;
			
			// aapt resource value: 0x7f0a007e
			public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131492990;
			
			// aapt resource value: 0x7f0a007f
			public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131492991;
			
			// aapt resource value: 0x7f0a00d8
			public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131493080;
			
			// aapt resource value: 0x7f0a0013
			public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131492883;
			
			// aapt resource value: 0x7f0a00d9
			public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131493081;
			
			// aapt resource value: 0x7f0a0080
			public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131492992;
			
			// aapt resource value: 0x7f0a0039
			public const int Base_Widget_AppCompat_EditText = 2131492921;
			
			// aapt resource value: 0x7f0a0081
			public const int Base_Widget_AppCompat_ImageButton = 2131492993;
			
			// aapt resource value: 0x7f0a00da
			public const int Base_Widget_AppCompat_Light_ActionBar = 2131493082;
			
			// aapt resource value: 0x7f0a00db
			public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131493083;
			
			// aapt resource value: 0x7f0a00dc
			public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131493084;
			
			// aapt resource value: 0x7f0a0082
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131492994;
			
			// aapt resource value: 0x7f0a0083
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131492995;
			
			// aapt resource value: 0x7f0a0084
			public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131492996;
			
			// aapt resource value: 0x7f0a0085
			public const int Base_Widget_AppCompat_Light_PopupMenu = 2131492997;
			
			// aapt resource value: 0x7f0a0086
			public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131492998;
			
			// aapt resource value: 0x7f0a00dd
			public const int Base_Widget_AppCompat_ListMenuView = 2131493085;
			
			// aapt resource value: 0x7f0a0087
			public const int Base_Widget_AppCompat_ListPopupWindow = 2131492999;
			
			// aapt resource value: 0x7f0a0088
			public const int Base_Widget_AppCompat_ListView = 2131493000;
			
			// aapt resource value: 0x7f0a0089
			public const int Base_Widget_AppCompat_ListView_DropDown = 2131493001;
			
			// aapt resource value: 0x7f0a008a
			public const int Base_Widget_AppCompat_ListView_Menu = 2131493002;
			
			// aapt resource value: 0x7f0a008b
			public const int Base_Widget_AppCompat_PopupMenu = 2131493003;
			
			// aapt resource value: 0x7f0a008c
			public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131493004;
			
			// aapt resource value: 0x7f0a00de
			public const int Base_Widget_AppCompat_PopupWindow = 2131493086;
			
			// aapt resource value: 0x7f0a002f
			public const int Base_Widget_AppCompat_ProgressBar = 2131492911;
			
			// aapt resource value: 0x7f0a0030
			public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131492912;
			
			// aapt resource value: 0x7f0a008d
			public const int Base_Widget_AppCompat_RatingBar = 2131493005;
			
			// aapt resource value: 0x7f0a00a6
			public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131493030;
			
			// aapt resource value: 0x7f0a00a7
			public const int Base_Widget_AppCompat_RatingBar_Small = 2131493031;
			
			// aapt resource value: 0x7f0a00df
			public const int Base_Widget_AppCompat_SearchView = 2131493087;
			
			// aapt resource value: 0x7f0a00e0
			public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131493088;
			
			// aapt resource value: 0x7f0a008e
			public const int Base_Widget_AppCompat_SeekBar = 2131493006;
			
			// aapt resource value: 0x7f0a00e1
			public const int Base_Widget_AppCompat_SeekBar_Discrete = 2131493089;
			
			// aapt resource value: 0x7f0a008f
			public const int Base_Widget_AppCompat_Spinner = 2131493007;
			
			// aapt resource value: 0x7f0a0016
			public const int Base_Widget_AppCompat_Spinner_Underlined = 2131492886;
			
			// aapt resource value: 0x7f0a0090
			public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131493008;
			
			// aapt resource value: 0x7f0a00af
			public const int Base_Widget_AppCompat_Toolbar = 2131493039;
			
			// aapt resource value: 0x7f0a0091
			public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131493009;
			
			// aapt resource value: 0x7f0a017a
			public const int Base_Widget_Design_AppBarLayout = 2131493242;
			
			// aapt resource value: 0x7f0a017e
			public const int Base_Widget_Design_TabLayout = 2131493246;
			
			// aapt resource value: 0x7f0a0001
			public const int CalendarCell = 2131492865;
			
			// aapt resource value: 0x7f0a0003
			public const int CalendarCell_CalendarDate = 2131492867;
			
			// aapt resource value: 0x7f0a0002
			public const int CalendarCell_DayHeader = 2131492866;
			
			// aapt resource value: 0x7f0a0000
			public const int CalendarTitle = 2131492864;
			
			// aapt resource value: 0x7f0a000f
			public const int CardView = 2131492879;
			
			// aapt resource value: 0x7f0a0011
			public const int CardView_Dark = 2131492881;
			
			// aapt resource value: 0x7f0a0012
			public const int CardView_Light = 2131492882;
			
			// aapt resource value: 0x7f0a01ac
			public const int DialogWindowTitle_AppTheme = 2131493292;
			
			// aapt resource value: 0x7f0a01a7
			public const int DialogWindowTitleHolo = 2131493287;
			
			// aapt resource value: 0x7f0a019d
			public const int HockeyApp_ButtonStyle = 2131493277;
			
			// aapt resource value: 0x7f0a019e
			public const int HockeyApp_EditTextStyle = 2131493278;
			
			// aapt resource value: 0x7f0a019f
			public const int HockeyApp_SingleLineInputStyle = 2131493279;
			
			// aapt resource value: 0x7f0a01a6
			public const int HoloBaseDialogTheme = 2131493286;
			
			// aapt resource value: 0x7f0a01a3
			public const int MyActionBar = 2131493283;
			
			// aapt resource value: 0x7f0a01a4
			public const int MyActionBarTabs = 2131493284;
			
			// aapt resource value: 0x7f0a0031
			public const int Platform_AppCompat = 2131492913;
			
			// aapt resource value: 0x7f0a0032
			public const int Platform_AppCompat_Light = 2131492914;
			
			// aapt resource value: 0x7f0a0092
			public const int Platform_ThemeOverlay_AppCompat = 2131493010;
			
			// aapt resource value: 0x7f0a0093
			public const int Platform_ThemeOverlay_AppCompat_Dark = 2131493011;
			
			// aapt resource value: 0x7f0a0094
			public const int Platform_ThemeOverlay_AppCompat_Light = 2131493012;
			
			// aapt resource value: 0x7f0a0033
			public const int Platform_V11_AppCompat = 2131492915;
			
			// aapt resource value: 0x7f0a0034
			public const int Platform_V11_AppCompat_Light = 2131492916;
			
			// aapt resource value: 0x7f0a003b
			public const int Platform_V14_AppCompat = 2131492923;
			
			// aapt resource value: 0x7f0a003c
			public const int Platform_V14_AppCompat_Light = 2131492924;
			
			// aapt resource value: 0x7f0a0095
			public const int Platform_V21_AppCompat = 2131493013;
			
			// aapt resource value: 0x7f0a0096
			public const int Platform_V21_AppCompat_Light = 2131493014;
			
			// aapt resource value: 0x7f0a00aa
			public const int Platform_V25_AppCompat = 2131493034;
			
			// aapt resource value: 0x7f0a00ab
			public const int Platform_V25_AppCompat_Light = 2131493035;
			
			// aapt resource value: 0x7f0a0035
			public const int Platform_Widget_AppCompat_Spinner = 2131492917;
			
			// aapt resource value: 0x7f0a01a0
			public const int RoboTheme = 2131493280;
			
			// aapt resource value: 0x7f0a003e
			public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131492926;
			
			// aapt resource value: 0x7f0a003f
			public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131492927;
			
			// aapt resource value: 0x7f0a0040
			public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131492928;
			
			// aapt resource value: 0x7f0a0041
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131492929;
			
			// aapt resource value: 0x7f0a0042
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131492930;
			
			// aapt resource value: 0x7f0a0043
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131492931;
			
			// aapt resource value: 0x7f0a0044
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131492932;
			
			// aapt resource value: 0x7f0a0045
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131492933;
			
			// aapt resource value: 0x7f0a0046
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131492934;
			
			// aapt resource value: 0x7f0a0047
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131492935;
			
			// aapt resource value: 0x7f0a0048
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131492936;
			
			// aapt resource value: 0x7f0a0049
			public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131492937;
			
			// aapt resource value: 0x7f0a004a
			public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131492938;
			
			// aapt resource value: 0x7f0a004b
			public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131492939;
			
			// aapt resource value: 0x7f0a00e2
			public const int TextAppearance_AppCompat = 2131493090;
			
			// aapt resource value: 0x7f0a00e3
			public const int TextAppearance_AppCompat_Body1 = 2131493091;
			
			// aapt resource value: 0x7f0a00e4
			public const int TextAppearance_AppCompat_Body2 = 2131493092;
			
			// aapt resource value: 0x7f0a00e5
			public const int TextAppearance_AppCompat_Button = 2131493093;
			
			// aapt resource value: 0x7f0a00e6
			public const int TextAppearance_AppCompat_Caption = 2131493094;
			
			// aapt resource value: 0x7f0a00e7
			public const int TextAppearance_AppCompat_Display1 = 2131493095;
			
			// aapt resource value: 0x7f0a00e8
			public const int TextAppearance_AppCompat_Display2 = 2131493096;
			
			// aapt resource value: 0x7f0a00e9
			public const int TextAppearance_AppCompat_Display3 = 2131493097;
			
			// aapt resource value: 0x7f0a00ea
			public const int TextAppearance_AppCompat_Display4 = 2131493098;
			
			// aapt resource value: 0x7f0a00eb
			public const int TextAppearance_AppCompat_Headline = 2131493099;
			
			// aapt resource value: 0x7f0a00ec
			public const int TextAppearance_AppCompat_Inverse = 2131493100;
			
			// aapt resource value: 0x7f0a00ed
			public const int TextAppearance_AppCompat_Large = 2131493101;
			
			// aapt resource value: 0x7f0a00ee
			public const int TextAppearance_AppCompat_Large_Inverse = 2131493102;
			
			// aapt resource value: 0x7f0a00ef
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131493103;
			
			// aapt resource value: 0x7f0a00f0
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131493104;
			
			// aapt resource value: 0x7f0a00f1
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131493105;
			
			// aapt resource value: 0x7f0a00f2
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131493106;
			
			// aapt resource value: 0x7f0a00f3
			public const int TextAppearance_AppCompat_Medium = 2131493107;
			
			// aapt resource value: 0x7f0a00f4
			public const int TextAppearance_AppCompat_Medium_Inverse = 2131493108;
			
			// aapt resource value: 0x7f0a00f5
			public const int TextAppearance_AppCompat_Menu = 2131493109;
			
			// aapt resource value: 0x7f0a0097
			public const int TextAppearance_AppCompat_Notification = 2131493015;
			
			// aapt resource value: 0x7f0a0098
			public const int TextAppearance_AppCompat_Notification_Info = 2131493016;
			
			// aapt resource value: 0x7f0a0099
			public const int TextAppearance_AppCompat_Notification_Info_Media = 2131493017;
			
			// aapt resource value: 0x7f0a00f6
			public const int TextAppearance_AppCompat_Notification_Line2 = 2131493110;
			
			// aapt resource value: 0x7f0a00f7
			public const int TextAppearance_AppCompat_Notification_Line2_Media = 2131493111;
			
			// aapt resource value: 0x7f0a009a
			public const int TextAppearance_AppCompat_Notification_Media = 2131493018;
			
			// aapt resource value: 0x7f0a009b
			public const int TextAppearance_AppCompat_Notification_Time = 2131493019;
			
			// aapt resource value: 0x7f0a009c
			public const int TextAppearance_AppCompat_Notification_Time_Media = 2131493020;
			
			// aapt resource value: 0x7f0a009d
			public const int TextAppearance_AppCompat_Notification_Title = 2131493021;
			
			// aapt resource value: 0x7f0a009e
			public const int TextAppearance_AppCompat_Notification_Title_Media = 2131493022;
			
			// aapt resource value: 0x7f0a00f8
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131493112;
			
			// aapt resource value: 0x7f0a00f9
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131493113;
			
			// aapt resource value: 0x7f0a00fa
			public const int TextAppearance_AppCompat_Small = 2131493114;
			
			// aapt resource value: 0x7f0a00fb
			public const int TextAppearance_AppCompat_Small_Inverse = 2131493115;
			
			// aapt resource value: 0x7f0a00fc
			public const int TextAppearance_AppCompat_Subhead = 2131493116;
			
			// aapt resource value: 0x7f0a00fd
			public const int TextAppearance_AppCompat_Subhead_Inverse = 2131493117;
			
			// aapt resource value: 0x7f0a00fe
			public const int TextAppearance_AppCompat_Title = 2131493118;
			
			// aapt resource value: 0x7f0a00ff
			public const int TextAppearance_AppCompat_Title_Inverse = 2131493119;
			
			// aapt resource value: 0x7f0a003d
			public const int TextAppearance_AppCompat_Tooltip = 2131492925;
			
			// aapt resource value: 0x7f0a0100
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493120;
			
			// aapt resource value: 0x7f0a0101
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131493121;
			
			// aapt resource value: 0x7f0a0102
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131493122;
			
			// aapt resource value: 0x7f0a0103
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131493123;
			
			// aapt resource value: 0x7f0a0104
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131493124;
			
			// aapt resource value: 0x7f0a0105
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131493125;
			
			// aapt resource value: 0x7f0a0106
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131493126;
			
			// aapt resource value: 0x7f0a0107
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131493127;
			
			// aapt resource value: 0x7f0a0108
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131493128;
			
			// aapt resource value: 0x7f0a0109
			public const int TextAppearance_AppCompat_Widget_Button = 2131493129;
			
			// aapt resource value: 0x7f0a010a
			public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131493130;
			
			// aapt resource value: 0x7f0a010b
			public const int TextAppearance_AppCompat_Widget_Button_Colored = 2131493131;
			
			// aapt resource value: 0x7f0a010c
			public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131493132;
			
			// aapt resource value: 0x7f0a010d
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131493133;
			
			// aapt resource value: 0x7f0a010e
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131493134;
			
			// aapt resource value: 0x7f0a010f
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131493135;
			
			// aapt resource value: 0x7f0a0110
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131493136;
			
			// aapt resource value: 0x7f0a0111
			public const int TextAppearance_AppCompat_Widget_Switch = 2131493137;
			
			// aapt resource value: 0x7f0a0112
			public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131493138;
			
			// aapt resource value: 0x7f0a01aa
			public const int TextAppearance_AppTheme_DialogButton = 2131493290;
			
			// aapt resource value: 0x7f0a0196
			public const int TextAppearance_Compat_Notification = 2131493270;
			
			// aapt resource value: 0x7f0a0197
			public const int TextAppearance_Compat_Notification_Info = 2131493271;
			
			// aapt resource value: 0x7f0a0173
			public const int TextAppearance_Compat_Notification_Info_Media = 2131493235;
			
			// aapt resource value: 0x7f0a019c
			public const int TextAppearance_Compat_Notification_Line2 = 2131493276;
			
			// aapt resource value: 0x7f0a0177
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131493239;
			
			// aapt resource value: 0x7f0a0174
			public const int TextAppearance_Compat_Notification_Media = 2131493236;
			
			// aapt resource value: 0x7f0a0198
			public const int TextAppearance_Compat_Notification_Time = 2131493272;
			
			// aapt resource value: 0x7f0a0175
			public const int TextAppearance_Compat_Notification_Time_Media = 2131493237;
			
			// aapt resource value: 0x7f0a0199
			public const int TextAppearance_Compat_Notification_Title = 2131493273;
			
			// aapt resource value: 0x7f0a0176
			public const int TextAppearance_Compat_Notification_Title_Media = 2131493238;
			
			// aapt resource value: 0x7f0a017f
			public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131493247;
			
			// aapt resource value: 0x7f0a0180
			public const int TextAppearance_Design_Counter = 2131493248;
			
			// aapt resource value: 0x7f0a0181
			public const int TextAppearance_Design_Counter_Overflow = 2131493249;
			
			// aapt resource value: 0x7f0a0182
			public const int TextAppearance_Design_Error = 2131493250;
			
			// aapt resource value: 0x7f0a0183
			public const int TextAppearance_Design_Hint = 2131493251;
			
			// aapt resource value: 0x7f0a0184
			public const int TextAppearance_Design_Snackbar_Message = 2131493252;
			
			// aapt resource value: 0x7f0a0185
			public const int TextAppearance_Design_Tab = 2131493253;
			
			// aapt resource value: 0x7f0a0004
			public const int TextAppearance_MediaRouter_PrimaryText = 2131492868;
			
			// aapt resource value: 0x7f0a0005
			public const int TextAppearance_MediaRouter_SecondaryText = 2131492869;
			
			// aapt resource value: 0x7f0a0006
			public const int TextAppearance_MediaRouter_Title = 2131492870;
			
			// aapt resource value: 0x7f0a0113
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493139;
			
			// aapt resource value: 0x7f0a0114
			public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131493140;
			
			// aapt resource value: 0x7f0a0115
			public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131493141;
			
			// aapt resource value: 0x7f0a0116
			public const int Theme_AppCompat = 2131493142;
			
			// aapt resource value: 0x7f0a0117
			public const int Theme_AppCompat_CompactMenu = 2131493143;
			
			// aapt resource value: 0x7f0a0017
			public const int Theme_AppCompat_DayNight = 2131492887;
			
			// aapt resource value: 0x7f0a0018
			public const int Theme_AppCompat_DayNight_DarkActionBar = 2131492888;
			
			// aapt resource value: 0x7f0a0019
			public const int Theme_AppCompat_DayNight_Dialog = 2131492889;
			
			// aapt resource value: 0x7f0a001a
			public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131492890;
			
			// aapt resource value: 0x7f0a001b
			public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131492891;
			
			// aapt resource value: 0x7f0a001c
			public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131492892;
			
			// aapt resource value: 0x7f0a001d
			public const int Theme_AppCompat_DayNight_NoActionBar = 2131492893;
			
			// aapt resource value: 0x7f0a0118
			public const int Theme_AppCompat_Dialog = 2131493144;
			
			// aapt resource value: 0x7f0a0119
			public const int Theme_AppCompat_Dialog_Alert = 2131493145;
			
			// aapt resource value: 0x7f0a011a
			public const int Theme_AppCompat_Dialog_MinWidth = 2131493146;
			
			// aapt resource value: 0x7f0a011b
			public const int Theme_AppCompat_DialogWhenLarge = 2131493147;
			
			// aapt resource value: 0x7f0a011c
			public const int Theme_AppCompat_Light = 2131493148;
			
			// aapt resource value: 0x7f0a011d
			public const int Theme_AppCompat_Light_DarkActionBar = 2131493149;
			
			// aapt resource value: 0x7f0a011e
			public const int Theme_AppCompat_Light_Dialog = 2131493150;
			
			// aapt resource value: 0x7f0a011f
			public const int Theme_AppCompat_Light_Dialog_Alert = 2131493151;
			
			// aapt resource value: 0x7f0a0120
			public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131493152;
			
			// aapt resource value: 0x7f0a0121
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131493153;
			
			// aapt resource value: 0x7f0a0122
			public const int Theme_AppCompat_Light_NoActionBar = 2131493154;
			
			// aapt resource value: 0x7f0a0123
			public const int Theme_AppCompat_NoActionBar = 2131493155;
			
			// aapt resource value: 0x7f0a0186
			public const int Theme_Design = 2131493254;
			
			// aapt resource value: 0x7f0a0187
			public const int Theme_Design_BottomSheetDialog = 2131493255;
			
			// aapt resource value: 0x7f0a0188
			public const int Theme_Design_Light = 2131493256;
			
			// aapt resource value: 0x7f0a0189
			public const int Theme_Design_Light_BottomSheetDialog = 2131493257;
			
			// aapt resource value: 0x7f0a018a
			public const int Theme_Design_Light_NoActionBar = 2131493258;
			
			// aapt resource value: 0x7f0a018b
			public const int Theme_Design_NoActionBar = 2131493259;
			
			// aapt resource value: 0x7f0a0007
			public const int Theme_MediaRouter = 2131492871;
			
			// aapt resource value: 0x7f0a0008
			public const int Theme_MediaRouter_Light = 2131492872;
			
			// aapt resource value: 0x7f0a0009
			public const int Theme_MediaRouter_Light_DarkControlPanel = 2131492873;
			
			// aapt resource value: 0x7f0a000a
			public const int Theme_MediaRouter_LightControlPanel = 2131492874;
			
			// aapt resource value: 0x7f0a01a5
			public const int Theme_Splash = 2131493285;
			
			// aapt resource value: 0x7f0a0124
			public const int ThemeOverlay_AppCompat = 2131493156;
			
			// aapt resource value: 0x7f0a0125
			public const int ThemeOverlay_AppCompat_ActionBar = 2131493157;
			
			// aapt resource value: 0x7f0a0126
			public const int ThemeOverlay_AppCompat_Dark = 2131493158;
			
			// aapt resource value: 0x7f0a0127
			public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131493159;
			
			// aapt resource value: 0x7f0a0128
			public const int ThemeOverlay_AppCompat_Dialog = 2131493160;
			
			// aapt resource value: 0x7f0a0129
			public const int ThemeOverlay_AppCompat_Dialog_Alert = 2131493161;
			
			// aapt resource value: 0x7f0a012a
			public const int ThemeOverlay_AppCompat_Light = 2131493162;
			
			// aapt resource value: 0x7f0a000b
			public const int ThemeOverlay_MediaRouter_Dark = 2131492875;
			
			// aapt resource value: 0x7f0a000c
			public const int ThemeOverlay_MediaRouter_Light = 2131492876;
			
			// aapt resource value: 0x7f0a012b
			public const int Widget_AppCompat_ActionBar = 2131493163;
			
			// aapt resource value: 0x7f0a012c
			public const int Widget_AppCompat_ActionBar_Solid = 2131493164;
			
			// aapt resource value: 0x7f0a012d
			public const int Widget_AppCompat_ActionBar_TabBar = 2131493165;
			
			// aapt resource value: 0x7f0a012e
			public const int Widget_AppCompat_ActionBar_TabText = 2131493166;
			
			// aapt resource value: 0x7f0a012f
			public const int Widget_AppCompat_ActionBar_TabView = 2131493167;
			
			// aapt resource value: 0x7f0a0130
			public const int Widget_AppCompat_ActionButton = 2131493168;
			
			// aapt resource value: 0x7f0a0131
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131493169;
			
			// aapt resource value: 0x7f0a0132
			public const int Widget_AppCompat_ActionButton_Overflow = 2131493170;
			
			// aapt resource value: 0x7f0a0133
			public const int Widget_AppCompat_ActionMode = 2131493171;
			
			// aapt resource value: 0x7f0a0134
			public const int Widget_AppCompat_ActivityChooserView = 2131493172;
			
			// aapt resource value: 0x7f0a0135
			public const int Widget_AppCompat_AutoCompleteTextView = 2131493173;
			
			// aapt resource value: 0x7f0a0136
			public const int Widget_AppCompat_Button = 2131493174;
			
			// aapt resource value: 0x7f0a0137
			public const int Widget_AppCompat_Button_Borderless = 2131493175;
			
			// aapt resource value: 0x7f0a0138
			public const int Widget_AppCompat_Button_Borderless_Colored = 2131493176;
			
			// aapt resource value: 0x7f0a0139
			public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493177;
			
			// aapt resource value: 0x7f0a013a
			public const int Widget_AppCompat_Button_Colored = 2131493178;
			
			// aapt resource value: 0x7f0a013b
			public const int Widget_AppCompat_Button_Small = 2131493179;
			
			// aapt resource value: 0x7f0a013c
			public const int Widget_AppCompat_ButtonBar = 2131493180;
			
			// aapt resource value: 0x7f0a013d
			public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131493181;
			
			// aapt resource value: 0x7f0a013e
			public const int Widget_AppCompat_CompoundButton_CheckBox = 2131493182;
			
			// aapt resource value: 0x7f0a013f
			public const int Widget_AppCompat_CompoundButton_RadioButton = 2131493183;
			
			// aapt resource value: 0x7f0a0140
			public const int Widget_AppCompat_CompoundButton_Switch = 2131493184;
			
			// aapt resource value: 0x7f0a0141
			public const int Widget_AppCompat_DrawerArrowToggle = 2131493185;
			
			// aapt resource value: 0x7f0a0142
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131493186;
			
			// aapt resource value: 0x7f0a0143
			public const int Widget_AppCompat_EditText = 2131493187;
			
			// aapt resource value: 0x7f0a0144
			public const int Widget_AppCompat_ImageButton = 2131493188;
			
			// aapt resource value: 0x7f0a0145
			public const int Widget_AppCompat_Light_ActionBar = 2131493189;
			
			// aapt resource value: 0x7f0a0146
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131493190;
			
			// aapt resource value: 0x7f0a0147
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131493191;
			
			// aapt resource value: 0x7f0a0148
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131493192;
			
			// aapt resource value: 0x7f0a0149
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131493193;
			
			// aapt resource value: 0x7f0a014a
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131493194;
			
			// aapt resource value: 0x7f0a014b
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131493195;
			
			// aapt resource value: 0x7f0a014c
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131493196;
			
			// aapt resource value: 0x7f0a014d
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131493197;
			
			// aapt resource value: 0x7f0a014e
			public const int Widget_AppCompat_Light_ActionButton = 2131493198;
			
			// aapt resource value: 0x7f0a014f
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131493199;
			
			// aapt resource value: 0x7f0a0150
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131493200;
			
			// aapt resource value: 0x7f0a0151
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131493201;
			
			// aapt resource value: 0x7f0a0152
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131493202;
			
			// aapt resource value: 0x7f0a0153
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131493203;
			
			// aapt resource value: 0x7f0a0154
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131493204;
			
			// aapt resource value: 0x7f0a0155
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131493205;
			
			// aapt resource value: 0x7f0a0156
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131493206;
			
			// aapt resource value: 0x7f0a0157
			public const int Widget_AppCompat_Light_PopupMenu = 2131493207;
			
			// aapt resource value: 0x7f0a0158
			public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131493208;
			
			// aapt resource value: 0x7f0a0159
			public const int Widget_AppCompat_Light_SearchView = 2131493209;
			
			// aapt resource value: 0x7f0a015a
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131493210;
			
			// aapt resource value: 0x7f0a015b
			public const int Widget_AppCompat_ListMenuView = 2131493211;
			
			// aapt resource value: 0x7f0a015c
			public const int Widget_AppCompat_ListPopupWindow = 2131493212;
			
			// aapt resource value: 0x7f0a015d
			public const int Widget_AppCompat_ListView = 2131493213;
			
			// aapt resource value: 0x7f0a015e
			public const int Widget_AppCompat_ListView_DropDown = 2131493214;
			
			// aapt resource value: 0x7f0a015f
			public const int Widget_AppCompat_ListView_Menu = 2131493215;
			
			// aapt resource value: 0x7f0a0160
			public const int Widget_AppCompat_PopupMenu = 2131493216;
			
			// aapt resource value: 0x7f0a0161
			public const int Widget_AppCompat_PopupMenu_Overflow = 2131493217;
			
			// aapt resource value: 0x7f0a0162
			public const int Widget_AppCompat_PopupWindow = 2131493218;
			
			// aapt resource value: 0x7f0a0163
			public const int Widget_AppCompat_ProgressBar = 2131493219;
			
			// aapt resource value: 0x7f0a0164
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131493220;
			
			// aapt resource value: 0x7f0a0165
			public const int Widget_AppCompat_RatingBar = 2131493221;
			
			// aapt resource value: 0x7f0a0166
			public const int Widget_AppCompat_RatingBar_Indicator = 2131493222;
			
			// aapt resource value: 0x7f0a0167
			public const int Widget_AppCompat_RatingBar_Small = 2131493223;
			
			// aapt resource value: 0x7f0a0168
			public const int Widget_AppCompat_SearchView = 2131493224;
			
			// aapt resource value: 0x7f0a0169
			public const int Widget_AppCompat_SearchView_ActionBar = 2131493225;
			
			// aapt resource value: 0x7f0a016a
			public const int Widget_AppCompat_SeekBar = 2131493226;
			
			// aapt resource value: 0x7f0a016b
			public const int Widget_AppCompat_SeekBar_Discrete = 2131493227;
			
			// aapt resource value: 0x7f0a016c
			public const int Widget_AppCompat_Spinner = 2131493228;
			
			// aapt resource value: 0x7f0a016d
			public const int Widget_AppCompat_Spinner_DropDown = 2131493229;
			
			// aapt resource value: 0x7f0a016e
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131493230;
			
			// aapt resource value: 0x7f0a016f
			public const int Widget_AppCompat_Spinner_Underlined = 2131493231;
			
			// aapt resource value: 0x7f0a0170
			public const int Widget_AppCompat_TextView_SpinnerItem = 2131493232;
			
			// aapt resource value: 0x7f0a0171
			public const int Widget_AppCompat_Toolbar = 2131493233;
			
			// aapt resource value: 0x7f0a0172
			public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131493234;
			
			// aapt resource value: 0x7f0a01a9
			public const int Widget_AppTheme_Button_Borderless = 2131493289;
			
			// aapt resource value: 0x7f0a019a
			public const int Widget_Compat_NotificationActionContainer = 2131493274;
			
			// aapt resource value: 0x7f0a019b
			public const int Widget_Compat_NotificationActionText = 2131493275;
			
			// aapt resource value: 0x7f0a018c
			public const int Widget_Design_AppBarLayout = 2131493260;
			
			// aapt resource value: 0x7f0a018d
			public const int Widget_Design_BottomNavigationView = 2131493261;
			
			// aapt resource value: 0x7f0a018e
			public const int Widget_Design_BottomSheet_Modal = 2131493262;
			
			// aapt resource value: 0x7f0a018f
			public const int Widget_Design_CollapsingToolbar = 2131493263;
			
			// aapt resource value: 0x7f0a0190
			public const int Widget_Design_CoordinatorLayout = 2131493264;
			
			// aapt resource value: 0x7f0a0191
			public const int Widget_Design_FloatingActionButton = 2131493265;
			
			// aapt resource value: 0x7f0a0192
			public const int Widget_Design_NavigationView = 2131493266;
			
			// aapt resource value: 0x7f0a0193
			public const int Widget_Design_ScrimInsetsFrameLayout = 2131493267;
			
			// aapt resource value: 0x7f0a0194
			public const int Widget_Design_Snackbar = 2131493268;
			
			// aapt resource value: 0x7f0a0178
			public const int Widget_Design_TabLayout = 2131493240;
			
			// aapt resource value: 0x7f0a0195
			public const int Widget_Design_TextInputLayout = 2131493269;
			
			// aapt resource value: 0x7f0a000d
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131492877;
			
			// aapt resource value: 0x7f0a000e
			public const int Widget_MediaRouter_MediaRouteButton = 2131492878;
			
			// aapt resource value: 0x7f0a01ae
			public const int customCheckBoxStyle = 2131493294;
		}
	}
}
#pragma warning restore 1591
