namespace PridaRen {
	
	
	public partial class Resource {
		
		/// <summary>
		/// Every id in this file is a const, so each assembly compiled against it keeps its own
		/// copy of the numbers. If the ids are regenerated and those assemblies are not rebuilt,
		/// they still use the old values. All ids here use package byte 0x7f, which keeps them
		/// below 0x80000000 so they fit a positive int. The largest id possible under that prefix
		/// is 0x7fffffff = 2147483647. The class is partial, so the compiler merges any other
		/// declarations of Resource with this one. Its members here are only nested types, so an
		/// instance of it holds no data.
		/// </summary>
		public Resource() {
		}
		
		/// <summary>
		/// Each id follows Android's 0xPPTTEEEE layout: package byte, type byte, then a 16-bit
		/// entry index. Take tooltip_exit, 0x7f040011: package 0x7f, type 0x04 and entry 0x0011 =
		/// 17. In decimal that is 0x7f000000 (2130706432) + 0x040000 (262144) + 17 = 2130968593.
		/// The eighteen entries here use entries 0 to 17, so their values run from 2130968576 to
		/// 2130968593. The hex in each comment is only a note and the compiler ignores it, so if an
		/// id changes, the comment and the decimal must change together.
		/// </summary>
		public class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_popup_enter = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_popup_exit = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_slide_in_bottom = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_slide_in_top = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_slide_out_bottom = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_slide_out_top = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int design_bottom_sheet_slide_in = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int design_bottom_sheet_slide_out = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int design_snackbar_in = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int design_snackbar_out = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int fade_in = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int fade_out = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int tooltip_enter = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int tooltip_exit = 2130968593;
			
			/// <summary>
			/// A static constructor does not run when a const field below is read, because C#
			/// copies a const's value into the calling code at compile time. Code that writes
			/// Resource.Animation.fade_in therefore never triggers this constructor. It runs only
			/// when the type itself gets initialised, and a const read never causes that.
			/// </summary>
			static Animation() {
				// This is written as global::Android.Runtime because inside Resource some
				// unqualified names resolve to the nested classes. Array, Boolean, Color and
				// Attribute all do this, and any nearer type or namespace called Android would
				// capture the lookup in the same way. The global:: prefix forces the lookup to
				// start at the root namespace, so the call always reaches the Xamarin.Android
				// runtime type. This class passes control to UpdateIdValues and keeps no state of
				// its own.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor stops instances from being created, because the class only
			/// carries constants and a static constructor.
			/// </summary>
			private Animation() {
			}
		}
		
		/// <summary>
		/// This class holds one entry. Its type byte is 0x05 and its entry index is 0, giving
		/// 0x7f050000 = 2130706432 + 327680 = 2131034112.
		/// </summary>
		public class Animator {
			
			// aapt resource value: 0x7f050000
			public const int design_appbar_state_list_animator = 2131034112;
			
			/// <summary>
			/// As in Animation, this static constructor does not run when
			/// design_appbar_state_list_animator is read.
			/// </summary>
			static Animator() {
				// This is the same root-qualified runtime call used by every nested class in
				// Resource.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// A private constructor keeps this class from being instantiated, so it can only be
			/// used through its const id.
			/// </summary>
			private Animator() {
			}
		}
		
		/// <summary>
		/// Inside Resource, an unqualified Array refers to this class and not to System.Array, so
		/// array helpers in this scope need the System prefix. The type byte is 0x10 (16), so
		/// showGuidelinesArray is 0x7f100000 = 2130706432 + 1048576 = 2131755008.
		/// </summary>
		public class Array {
			
			// aapt resource value: 0x7f100000
			public const int showGuidelinesArray = 2131755008;
			
			/// <summary>
			/// Reading showGuidelinesArray is compiled to the literal 2131755008, so it does not
			/// run this constructor.
			/// </summary>
			static Array() {
				// This is written with global:: because Array in this scope names the enclosing
				// class.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// This class cannot be instantiated from outside, so showGuidelinesArray is reached
			/// only through the type name.
			/// </summary>
			private Array() {
			}
		}
		
		/// <summary>
		/// Members are listed in ordinal order of their names, not in id order, so ids jump around
		/// between neighbours. For example, actionBarDivider is 0x7f010088, the next entry
		/// actionBarItemBackground is 0x7f010089, and then actionBarPopupTheme drops to 0x7f010082.
		/// Under ordinal comparison, capital letters sort before '_', so layoutManager comes before
		/// layout_anchor. Where an entry sits in this list says nothing about its id, so look ids
		/// up by name. The type byte is 0x01. mapType is entry 0, which is 0x7f010000 = 2130771968.
		/// imageResource is 0x7f0101a1 = 2130771968 + 417 = 2130772385, the largest entry in the
		/// class.
		/// </summary>
		public class Attribute {
			
			// aapt resource value: 0x7f010088
			public const int actionBarDivider = 2130772104;
			
			// aapt resource value: 0x7f010089
			public const int actionBarItemBackground = 2130772105;
			
			// aapt resource value: 0x7f010082
			public const int actionBarPopupTheme = 2130772098;
			
			// aapt resource value: 0x7f010087
			public const int actionBarSize = 2130772103;
			
			// aapt resource value: 0x7f010084
			public const int actionBarSplitStyle = 2130772100;
			
			// aapt resource value: 0x7f010083
			public const int actionBarStyle = 2130772099;
			
			// aapt resource value: 0x7f01007e
			public const int actionBarTabBarStyle = 2130772094;
			
			// aapt resource value: 0x7f01007d
			public const int actionBarTabStyle = 2130772093;
			
			// aapt resource value: 0x7f01007f
			public const int actionBarTabTextStyle = 2130772095;
			
			// aapt resource value: 0x7f010085
			public const int actionBarTheme = 2130772101;
			
			// aapt resource value: 0x7f010086
			public const int actionBarWidgetTheme = 2130772102;
			
			// aapt resource value: 0x7f0100a3
			public const int actionButtonStyle = 2130772131;
			
			// aapt resource value: 0x7f01009f
			public const int actionDropDownStyle = 2130772127;
			
			// aapt resource value: 0x7f0100fa
			public const int actionLayout = 2130772218;
			
			// aapt resource value: 0x7f01008a
			public const int actionMenuTextAppearance = 2130772106;
			
			// aapt resource value: 0x7f01008b
			public const int actionMenuTextColor = 2130772107;
			
			// aapt resource value: 0x7f01008e
			public const int actionModeBackground = 2130772110;
			
			// aapt resource value: 0x7f01008d
			public const int actionModeCloseButtonStyle = 2130772109;
			
			// aapt resource value: 0x7f010090
			public const int actionModeCloseDrawable = 2130772112;
			
			// aapt resource value: 0x7f010092
			public const int actionModeCopyDrawable = 2130772114;
			
			// aapt resource value: 0x7f010091
			public const int actionModeCutDrawable = 2130772113;
			
			// aapt resource value: 0x7f010096
			public const int actionModeFindDrawable = 2130772118;
			
			// aapt resource value: 0x7f010093
			public const int actionModePasteDrawable = 2130772115;
			
			// aapt resource value: 0x7f010098
			public const int actionModePopupWindowStyle = 2130772120;
			
			// aapt resource value: 0x7f010094
			public const int actionModeSelectAllDrawable = 2130772116;
			
			// aapt resource value: 0x7f010095
			public const int actionModeShareDrawable = 2130772117;
			
			// aapt resource value: 0x7f01008f
			public const int actionModeSplitBackground = 2130772111;
			
			// aapt resource value: 0x7f01008c
			public const int actionModeStyle = 2130772108;
			
			// aapt resource value: 0x7f010097
			public const int actionModeWebSearchDrawable = 2130772119;
			
			// aapt resource value: 0x7f010080
			public const int actionOverflowButtonStyle = 2130772096;
			
			// aapt resource value: 0x7f010081
			public const int actionOverflowMenuStyle = 2130772097;
			
			// aapt resource value: 0x7f0100fc
			public const int actionProviderClass = 2130772220;
			
			// aapt resource value: 0x7f0100fb
			public const int actionViewClass = 2130772219;
			
			// aapt resource value: 0x7f0100ab
			public const int activityChooserViewStyle = 2130772139;
			
			// aapt resource value: 0x7f010194
			public const int ahBarColor = 2130772372;
			
			// aapt resource value: 0x7f01019c
			public const int ahBarLength = 2130772380;
			
			// aapt resource value: 0x7f01019b
			public const int ahBarWidth = 2130772379;
			
			// aapt resource value: 0x7f010199
			public const int ahCircleColor = 2130772377;
			
			// aapt resource value: 0x7f010198
			public const int ahDelayMillis = 2130772376;
			
			// aapt resource value: 0x7f01019a
			public const int ahRadius = 2130772378;
			
			// aapt resource value: 0x7f010195
			public const int ahRimColor = 2130772373;
			
			// aapt resource value: 0x7f010196
			public const int ahRimWidth = 2130772374;
			
			// aapt resource value: 0x7f010197
			public const int ahSpinSpeed = 2130772375;
			
			// aapt resource value: 0x7f010191
			public const int ahText = 2130772369;
			
			// aapt resource value: 0x7f010192
			public const int ahTextColor = 2130772370;
			
			// aapt resource value: 0x7f010193
			public const int ahTextSize = 2130772371;
			
			// aapt resource value: 0x7f0100d0
			public const int alertDialogButtonGroupStyle = 2130772176;
			
			// aapt resource value: 0x7f0100d1
			public const int alertDialogCenterButtons = 2130772177;
			
			// aapt resource value: 0x7f0100cf
			public const int alertDialogStyle = 2130772175;
			
			// aapt resource value: 0x7f0100d2
			public const int alertDialogTheme = 2130772178;
			
			// aapt resource value: 0x7f0100e8
			public const int allowStacking = 2130772200;
			
			// aapt resource value: 0x7f0100e9
			public const int alpha = 2130772201;
			
			// aapt resource value: 0x7f0100f7
			public const int alphabeticModifiers = 2130772215;
			
			// aapt resource value: 0x7f010010
			public const int ambientEnabled = 2130771984;
			
			// aapt resource value: 0x7f0100f0
			public const int arrowHeadLength = 2130772208;
			
			// aapt resource value: 0x7f0100f1
			public const int arrowShaftLength = 2130772209;
			
			// aapt resource value: 0x7f01019f
			public const int aspectRatioX = 2130772383;
			
			// aapt resource value: 0x7f0101a0
			public const int aspectRatioY = 2130772384;
			
			// aapt resource value: 0x7f0100d7
			public const int autoCompleteTextViewStyle = 2130772183;
			
			// aapt resource value: 0x7f010071
			public const int autoSizeMaxTextSize = 2130772081;
			
			// aapt resource value: 0x7f010070
			public const int autoSizeMinTextSize = 2130772080;
			
			// aapt resource value: 0x7f01006f
			public const int autoSizePresetSizes = 2130772079;
			
			// aapt resource value: 0x7f01006e
			public const int autoSizeStepGranularity = 2130772078;
			
			// aapt resource value: 0x7f01006d
			public const int autoSizeTextType = 2130772077;
			
			// aapt resource value: 0x7f01004b
			public const int background = 2130772043;
			
			// aapt resource value: 0x7f01004d
			public const int backgroundSplit = 2130772045;
			
			// aapt resource value: 0x7f01004c
			public const int backgroundStacked = 2130772044;
			
			// aapt resource value: 0x7f010133
			public const int backgroundTint = 2130772275;
			
			// aapt resource value: 0x7f010134
			public const int backgroundTintMode = 2130772276;
			
			// aapt resource value: 0x7f0100f2
			public const int barLength = 2130772210;
			
			// aapt resource value: 0x7f01015e
			public const int behavior_autoHide = 2130772318;
			
			// aapt resource value: 0x7f01013b
			public const int behavior_hideable = 2130772283;
			
			// aapt resource value: 0x7f010167
			public const int behavior_overlapTop = 2130772327;
			
			// aapt resource value: 0x7f01013a
			public const int behavior_peekHeight = 2130772282;
			
			// aapt resource value: 0x7f01013c
			public const int behavior_skipCollapsed = 2130772284;
			
			// aapt resource value: 0x7f01015c
			public const int borderWidth = 2130772316;
			
			// aapt resource value: 0x7f0100a8
			public const int borderlessButtonStyle = 2130772136;
			
			// aapt resource value: 0x7f010156
			public const int bottomSheetDialogTheme = 2130772310;
			
			// aapt resource value: 0x7f010157
			public const int bottomSheetStyle = 2130772311;
			
			// aapt resource value: 0x7f0100a5
			public const int buttonBarButtonStyle = 2130772133;
			
			// aapt resource value: 0x7f0100d5
			public const int buttonBarNegativeButtonStyle = 2130772181;
			
			// aapt resource value: 0x7f0100d6
			public const int buttonBarNeutralButtonStyle = 2130772182;
			
			// aapt resource value: 0x7f0100d4
			public const int buttonBarPositiveButtonStyle = 2130772180;
			
			// aapt resource value: 0x7f0100a4
			public const int buttonBarStyle = 2130772132;
			
			// aapt resource value: 0x7f010128
			public const int buttonGravity = 2130772264;
			
			// aapt resource value: 0x7f010060
			public const int buttonPanelSideLayout = 2130772064;
			
			// aapt resource value: 0x7f01001a
			public const int buttonSize = 2130771994;
			
			// aapt resource value: 0x7f0100d8
			public const int buttonStyle = 2130772184;
			
			// aapt resource value: 0x7f0100d9
			public const int buttonStyleSmall = 2130772185;
			
			// aapt resource value: 0x7f0100ea
			public const int buttonTint = 2130772202;
			
			// aapt resource value: 0x7f0100eb
			public const int buttonTintMode = 2130772203;
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010012
			public const int cameraMaxZoomPreference = 2130771986;
			
			// aapt resource value: 0x7f010011
			public const int cameraMinZoomPreference = 2130771985;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f010034
			public const int cardBackgroundColor = 2130772020;
			
			// aapt resource value: 0x7f010035
			public const int cardCornerRadius = 2130772021;
			
			// aapt resource value: 0x7f010036
			public const int cardElevation = 2130772022;
			
			// aapt resource value: 0x7f010037
			public const int cardMaxElevation = 2130772023;
			
			// aapt resource value: 0x7f010039
			public const int cardPreventCornerOverlap = 2130772025;
			
			// aapt resource value: 0x7f010038
			public const int cardUseCompatPadding = 2130772024;
			
			// aapt resource value: 0x7f0100da
			public const int checkboxStyle = 2130772186;
			
			// aapt resource value: 0x7f0100db
			public const int checkedTextViewStyle = 2130772187;
			
			// aapt resource value: 0x7f010019
			public const int circleCrop = 2130771993;
			
			// aapt resource value: 0x7f01010b
			public const int closeIcon = 2130772235;
			
			// aapt resource value: 0x7f01005d
			public const int closeItemLayout = 2130772061;
			
			// aapt resource value: 0x7f01012a
			public const int collapseContentDescription = 2130772266;
			
			// aapt resource value: 0x7f010129
			public const int collapseIcon = 2130772265;
			
			// aapt resource value: 0x7f010149
			public const int collapsedTitleGravity = 2130772297;
			
			// aapt resource value: 0x7f010143
			public const int collapsedTitleTextAppearance = 2130772291;
			
			// aapt resource value: 0x7f0100ec
			public const int color = 2130772204;
			
			// aapt resource value: 0x7f0100c7
			public const int colorAccent = 2130772167;
			
			// aapt resource value: 0x7f0100ce
			public const int colorBackgroundFloating = 2130772174;
			
			// aapt resource value: 0x7f0100cb
			public const int colorButtonNormal = 2130772171;
			
			// aapt resource value: 0x7f0100c9
			public const int colorControlActivated = 2130772169;
			
			// aapt resource value: 0x7f0100ca
			public const int colorControlHighlight = 2130772170;
			
			// aapt resource value: 0x7f0100c8
			public const int colorControlNormal = 2130772168;
			
			// aapt resource value: 0x7f0100e7
			public const int colorError = 2130772199;
			
			// aapt resource value: 0x7f0100c5
			public const int colorPrimary = 2130772165;
			
			// aapt resource value: 0x7f0100c6
			public const int colorPrimaryDark = 2130772166;
			
			// aapt resource value: 0x7f01001b
			public const int colorScheme = 2130771995;
			
			// aapt resource value: 0x7f0100cc
			public const int colorSwitchThumbNormal = 2130772172;
			
			// aapt resource value: 0x7f010110
			public const int commitIcon = 2130772240;
			
			// aapt resource value: 0x7f0100fd
			public const int contentDescription = 2130772221;
			
			// aapt resource value: 0x7f010056
			public const int contentInsetEnd = 2130772054;
			
			// aapt resource value: 0x7f01005a
			public const int contentInsetEndWithActions = 2130772058;
			
			// aapt resource value: 0x7f010057
			public const int contentInsetLeft = 2130772055;
			
			// aapt resource value: 0x7f010058
			public const int contentInsetRight = 2130772056;
			
			// aapt resource value: 0x7f010055
			public const int contentInsetStart = 2130772053;
			
			// aapt resource value: 0x7f010059
			public const int contentInsetStartWithNavigation = 2130772057;
			
			// aapt resource value: 0x7f01003a
			public const int contentPadding = 2130772026;
			
			// aapt resource value: 0x7f01003e
			public const int contentPaddingBottom = 2130772030;
			
			// aapt resource value: 0x7f01003b
			public const int contentPaddingLeft = 2130772027;
			
			// aapt resource value: 0x7f01003c
			public const int contentPaddingRight = 2130772028;
			
			// aapt resource value: 0x7f01003d
			public const int contentPaddingTop = 2130772029;
			
			// aapt resource value: 0x7f010144
			public const int contentScrim = 2130772292;
			
			// aapt resource value: 0x7f0100cd
			public const int controlBackground = 2130772173;
			
			// aapt resource value: 0x7f01017d
			public const int counterEnabled = 2130772349;
			
			// aapt resource value: 0x7f01017e
			public const int counterMaxLength = 2130772350;
			
			// aapt resource value: 0x7f010180
			public const int counterOverflowTextAppearance = 2130772352;
			
			// aapt resource value: 0x7f01017f
			public const int counterTextAppearance = 2130772351;
			
			// aapt resource value: 0x7f01004e
			public const int customNavigationLayout = 2130772046;
			
			// aapt resource value: 0x7f01010a
			public const int defaultQueryHint = 2130772234;
			
			// aapt resource value: 0x7f01009d
			public const int dialogPreferredPadding = 2130772125;
			
			// aapt resource value: 0x7f01009c
			public const int dialogTheme = 2130772124;
			
			// aapt resource value: 0x7f010044
			public const int displayOptions = 2130772036;
			
			// aapt resource value: 0x7f01004a
			public const int divider = 2130772042;
			
			// aapt resource value: 0x7f0100aa
			public const int dividerHorizontal = 2130772138;
			
			// aapt resource value: 0x7f0100f6
			public const int dividerPadding = 2130772214;
			
			// aapt resource value: 0x7f0100a9
			public const int dividerVertical = 2130772137;
			
			// aapt resource value: 0x7f0100ee
			public const int drawableSize = 2130772206;
			
			// aapt resource value: 0x7f01003f
			public const int drawerArrowStyle = 2130772031;
			
			// aapt resource value: 0x7f0100bc
			public const int dropDownListViewStyle = 2130772156;
			
			// aapt resource value: 0x7f0100a0
			public const int dropdownListPreferredItemHeight = 2130772128;
			
			// aapt resource value: 0x7f0100b1
			public const int editTextBackground = 2130772145;
			
			// aapt resource value: 0x7f0100b0
			public const int editTextColor = 2130772144;
			
			// aapt resource value: 0x7f0100dc
			public const int editTextStyle = 2130772188;
			
			// aapt resource value: 0x7f01005b
			public const int elevation = 2130772059;
			
			// aapt resource value: 0x7f01017b
			public const int errorEnabled = 2130772347;
			
			// aapt resource value: 0x7f01017c
			public const int errorTextAppearance = 2130772348;
			
			// aapt resource value: 0x7f01005f
			public const int expandActivityOverflowButtonDrawable = 2130772063;
			
			// aapt resource value: 0x7f010135
			public const int expanded = 2130772277;
			
			// aapt resource value: 0x7f01014a
			public const int expandedTitleGravity = 2130772298;
			
			// aapt resource value: 0x7f01013d
			public const int expandedTitleMargin = 2130772285;
			
			// aapt resource value: 0x7f010141
			public const int expandedTitleMarginBottom = 2130772289;
			
			// aapt resource value: 0x7f010140
			public const int expandedTitleMarginEnd = 2130772288;
			
			// aapt resource value: 0x7f01013e
			public const int expandedTitleMarginStart = 2130772286;
			
			// aapt resource value: 0x7f01013f
			public const int expandedTitleMarginTop = 2130772287;
			
			// aapt resource value: 0x7f010142
			public const int expandedTitleTextAppearance = 2130772290;
			
			// aapt resource value: 0x7f010032
			public const int externalRouteEnabledDrawable = 2130772018;
			
			// aapt resource value: 0x7f01015a
			public const int fabSize = 2130772314;
			
			// aapt resource value: 0x7f010021
			public const int fastScrollEnabled = 2130772001;
			
			// aapt resource value: 0x7f010024
			public const int fastScrollHorizontalThumbDrawable = 2130772004;
			
			// aapt resource value: 0x7f010025
			public const int fastScrollHorizontalTrackDrawable = 2130772005;
			
			// aapt resource value: 0x7f010022
			public const int fastScrollVerticalThumbDrawable = 2130772002;
			
			// aapt resource value: 0x7f010023
			public const int fastScrollVerticalTrackDrawable = 2130772003;
			
			// aapt resource value: 0x7f01019e
			public const int fixAspectRatio = 2130772382;
			
			// aapt resource value: 0x7f01018e
			public const int font = 2130772366;
			
			// aapt resource value: 0x7f010072
			public const int fontFamily = 2130772082;
			
			// aapt resource value: 0x7f010187
			public const int fontProviderAuthority = 2130772359;
			
			// aapt resource value: 0x7f01018a
			public const int fontProviderCerts = 2130772362;
			
			// aapt resource value: 0x7f01018b
			public const int fontProviderFetchStrategy = 2130772363;
			
			// aapt resource value: 0x7f01018c
			public const int fontProviderFetchTimeout = 2130772364;
			
			// aapt resource value: 0x7f010188
			public const int fontProviderPackage = 2130772360;
			
			// aapt resource value: 0x7f010189
			public const int fontProviderQuery = 2130772361;
			
			// aapt resource value: 0x7f01018d
			public const int fontStyle = 2130772365;
			
			// aapt resource value: 0x7f01018f
			public const int fontWeight = 2130772367;
			
			// aapt resource value: 0x7f01015f
			public const int foregroundInsidePadding = 2130772319;
			
			// aapt resource value: 0x7f0100ef
			public const int gapBetweenBars = 2130772207;
			
			// aapt resource value: 0x7f01010c
			public const int goIcon = 2130772236;
			
			// aapt resource value: 0x7f01019d
			public const int guidelines = 2130772381;
			
			// aapt resource value: 0x7f010165
			public const int headerLayout = 2130772325;
			
			// aapt resource value: 0x7f010040
			public const int height = 2130772032;
			
			// aapt resource value: 0x7f010054
			public const int hideOnContentScroll = 2130772052;
			
			// aapt resource value: 0x7f010181
			public const int hintAnimationEnabled = 2130772353;
			
			// aapt resource value: 0x7f01017a
			public const int hintEnabled = 2130772346;
			
			// aapt resource value: 0x7f010179
			public const int hintTextAppearance = 2130772345;
			
			// aapt resource value: 0x7f0100a2
			public const int homeAsUpIndicator = 2130772130;
			
			// aapt resource value: 0x7f01004f
			public const int homeLayout = 2130772047;
			
			// aapt resource value: 0x7f010048
			public const int icon = 2130772040;
			
			// aapt resource value: 0x7f0100ff
			public const int iconTint = 2130772223;
			
			// aapt resource value: 0x7f010100
			public const int iconTintMode = 2130772224;
			
			// aapt resource value: 0x7f010108
			public const int iconifiedByDefault = 2130772232;
			
			// aapt resource value: 0x7f010018
			public const int imageAspectRatio = 2130771992;
			
			// aapt resource value: 0x7f010017
			public const int imageAspectRatioAdjust = 2130771991;
			
			// aapt resource value: 0x7f0100b2
			public const int imageButtonStyle = 2130772146;
			
			// aapt resource value: 0x7f0101a1
			public const int imageResource = 2130772385;
			
			// aapt resource value: 0x7f010051
			public const int indeterminateProgressStyle = 2130772049;
			
			// aapt resource value: 0x7f01005e
			public const int initialActivityCount = 2130772062;
			
			// aapt resource value: 0x7f010166
			public const int insetForeground = 2130772326;
			
			// aapt resource value: 0x7f010041
			public const int isLightTheme = 2130772033;
			
			// aapt resource value: 0x7f010163
			public const int itemBackground = 2130772323;
			
			// aapt resource value: 0x7f010161
			public const int itemIconTint = 2130772321;
			
			// aapt resource value: 0x7f010053
			public const int itemPadding = 2130772051;
			
			// aapt resource value: 0x7f010164
			public const int itemTextAppearance = 2130772324;
			
			// aapt resource value: 0x7f010162
			public const int itemTextColor = 2130772322;
			
			// aapt resource value: 0x7f01014e
			public const int keylines = 2130772302;
			
			// aapt resource value: 0x7f010015
			public const int latLngBoundsNorthEastLatitude = 2130771989;
			
			// aapt resource value: 0x7f010016
			public const int latLngBoundsNorthEastLongitude = 2130771990;
			
			// aapt resource value: 0x7f010013
			public const int latLngBoundsSouthWestLatitude = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int latLngBoundsSouthWestLongitude = 2130771988;
			
			// aapt resource value: 0x7f010107
			public const int layout = 2130772231;
			
			// aapt resource value: 0x7f01001d
			public const int layoutManager = 2130771997;
			
			// aapt resource value: 0x7f010151
			public const int layout_anchor = 2130772305;
			
			// aapt resource value: 0x7f010153
			public const int layout_anchorGravity = 2130772307;
			
			// aapt resource value: 0x7f010150
			public const int layout_behavior = 2130772304;
			
			// aapt resource value: 0x7f01014c
			public const int layout_collapseMode = 2130772300;
			
			// aapt resource value: 0x7f01014d
			public const int layout_collapseParallaxMultiplier = 2130772301;
			
			// aapt resource value: 0x7f010155
			public const int layout_dodgeInsetEdges = 2130772309;
			
			// aapt resource value: 0x7f010154
			public const int layout_insetEdge = 2130772308;
			
			// aapt resource value: 0x7f010152
			public const int layout_keyline = 2130772306;
			
			// aapt resource value: 0x7f010138
			public const int layout_scrollFlags = 2130772280;
			
			// aapt resource value: 0x7f010139
			public const int layout_scrollInterpolator = 2130772281;
			
			// aapt resource value: 0x7f0100c4
			public const int listChoiceBackgroundIndicator = 2130772164;
			
			// aapt resource value: 0x7f01009e
			public const int listDividerAlertDialog = 2130772126;
			
			// aapt resource value: 0x7f010064
			public const int listItemLayout = 2130772068;
			
			// aapt resource value: 0x7f010061
			public const int listLayout = 2130772065;
			
			// aapt resource value: 0x7f0100e4
			public const int listMenuViewStyle = 2130772196;
			
			// aapt resource value: 0x7f0100bd
			public const int listPopupWindowStyle = 2130772157;
			
			// aapt resource value: 0x7f0100b7
			public const int listPreferredItemHeight = 2130772151;
			
			// aapt resource value: 0x7f0100b9
			public const int listPreferredItemHeightLarge = 2130772153;
			
			// aapt resource value: 0x7f0100b8
			public const int listPreferredItemHeightSmall = 2130772152;
			
			// aapt resource value: 0x7f0100ba
			public const int listPreferredItemPaddingLeft = 2130772154;
			
			// aapt resource value: 0x7f0100bb
			public const int listPreferredItemPaddingRight = 2130772155;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f010049
			public const int logo = 2130772041;
			
			// aapt resource value: 0x7f01012d
			public const int logoDescription = 2130772269;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f010168
			public const int maxActionInlineWidth = 2130772328;
			
			// aapt resource value: 0x7f010127
			public const int maxButtonHeight = 2130772263;
			
			// aapt resource value: 0x7f0100f4
			public const int measureWithLargestChild = 2130772212;
			
			// aapt resource value: 0x7f010026
			public const int mediaRouteAudioTrackDrawable = 2130772006;
			
			// aapt resource value: 0x7f010027
			public const int mediaRouteButtonStyle = 2130772007;
			
			// aapt resource value: 0x7f010033
			public const int mediaRouteButtonTint = 2130772019;
			
			// aapt resource value: 0x7f010028
			public const int mediaRouteCloseDrawable = 2130772008;
			
			// aapt resource value: 0x7f010029
			public const int mediaRouteControlPanelThemeOverlay = 2130772009;
			
			// aapt resource value: 0x7f01002a
			public const int mediaRouteDefaultIconDrawable = 2130772010;
			
			// aapt resource value: 0x7f01002b
			public const int mediaRoutePauseDrawable = 2130772011;
			
			// aapt resource value: 0x7f01002c
			public const int mediaRoutePlayDrawable = 2130772012;
			
			// aapt resource value: 0x7f01002d
			public const int mediaRouteSpeakerGroupIconDrawable = 2130772013;
			
			// aapt resource value: 0x7f01002e
			public const int mediaRouteSpeakerIconDrawable = 2130772014;
			
			// aapt resource value: 0x7f01002f
			public const int mediaRouteStopDrawable = 2130772015;
			
			// aapt resource value: 0x7f010030
			public const int mediaRouteTheme = 2130772016;
			
			// aapt resource value: 0x7f010031
			public const int mediaRouteTvIconDrawable = 2130772017;
			
			// aapt resource value: 0x7f010160
			public const int menu = 2130772320;
			
			// aapt resource value: 0x7f010062
			public const int multiChoiceItemLayout = 2130772066;
			
			// aapt resource value: 0x7f01012c
			public const int navigationContentDescription = 2130772268;
			
			// aapt resource value: 0x7f01012b
			public const int navigationIcon = 2130772267;
			
			// aapt resource value: 0x7f010043
			public const int navigationMode = 2130772035;
			
			// aapt resource value: 0x7f0100f8
			public const int numericModifiers = 2130772216;
			
			// aapt resource value: 0x7f010103
			public const int overlapAnchor = 2130772227;
			
			// aapt resource value: 0x7f010105
			public const int paddingBottomNoButtons = 2130772229;
			
			// aapt resource value: 0x7f010131
			public const int paddingEnd = 2130772273;
			
			// aapt resource value: 0x7f010130
			public const int paddingStart = 2130772272;
			
			// aapt resource value: 0x7f010106
			public const int paddingTopNoTitle = 2130772230;
			
			// aapt resource value: 0x7f0100c1
			public const int panelBackground = 2130772161;
			
			// aapt resource value: 0x7f0100c3
			public const int panelMenuListTheme = 2130772163;
			
			// aapt resource value: 0x7f0100c2
			public const int panelMenuListWidth = 2130772162;
			
			// aapt resource value: 0x7f010184
			public const int passwordToggleContentDescription = 2130772356;
			
			// aapt resource value: 0x7f010183
			public const int passwordToggleDrawable = 2130772355;
			
			// aapt resource value: 0x7f010182
			public const int passwordToggleEnabled = 2130772354;
			
			// aapt resource value: 0x7f010185
			public const int passwordToggleTint = 2130772357;
			
			// aapt resource value: 0x7f010186
			public const int passwordToggleTintMode = 2130772358;
			
			// aapt resource value: 0x7f0100ae
			public const int popupMenuStyle = 2130772142;
			
			// aapt resource value: 0x7f01005c
			public const int popupTheme = 2130772060;
			
			// aapt resource value: 0x7f0100af
			public const int popupWindowStyle = 2130772143;
			
			// aapt resource value: 0x7f010101
			public const int preserveIconSpacing = 2130772225;
			
			// aapt resource value: 0x7f01015b
			public const int pressedTranslationZ = 2130772315;
			
			// aapt resource value: 0x7f010052
			public const int progressBarPadding = 2130772050;
			
			// aapt resource value: 0x7f010050
			public const int progressBarStyle = 2130772048;
			
			// aapt resource value: 0x7f010112
			public const int queryBackground = 2130772242;
			
			// aapt resource value: 0x7f010109
			public const int queryHint = 2130772233;
			
			// aapt resource value: 0x7f0100dd
			public const int radioButtonStyle = 2130772189;
			
			// aapt resource value: 0x7f0100de
			public const int ratingBarStyle = 2130772190;
			
			// aapt resource value: 0x7f0100df
			public const int ratingBarStyleIndicator = 2130772191;
			
			// aapt resource value: 0x7f0100e0
			public const int ratingBarStyleSmall = 2130772192;
			
			// aapt resource value: 0x7f01001f
			public const int reverseLayout = 2130771999;
			
			// aapt resource value: 0x7f010159
			public const int rippleColor = 2130772313;
			
			// aapt resource value: 0x7f01001c
			public const int scopeUris = 2130771996;
			
			// aapt resource value: 0x7f010148
			public const int scrimAnimationDuration = 2130772296;
			
			// aapt resource value: 0x7f010147
			public const int scrimVisibleHeightTrigger = 2130772295;
			
			// aapt resource value: 0x7f01010e
			public const int searchHintIcon = 2130772238;
			
			// aapt resource value: 0x7f01010d
			public const int searchIcon = 2130772237;
			
			// aapt resource value: 0x7f0100b6
			public const int searchViewStyle = 2130772150;
			
			// aapt resource value: 0x7f0100e1
			public const int seekBarStyle = 2130772193;
			
			// aapt resource value: 0x7f0100a6
			public const int selectableItemBackground = 2130772134;
			
			// aapt resource value: 0x7f0100a7
			public const int selectableItemBackgroundBorderless = 2130772135;
			
			// aapt resource value: 0x7f0100f9
			public const int showAsAction = 2130772217;
			
			// aapt resource value: 0x7f0100f5
			public const int showDividers = 2130772213;
			
			// aapt resource value: 0x7f01011e
			public const int showText = 2130772254;
			
			// aapt resource value: 0x7f010065
			public const int showTitle = 2130772069;
			
			// aapt resource value: 0x7f010063
			public const int singleChoiceItemLayout = 2130772067;
			
			// aapt resource value: 0x7f01001e
			public const int spanCount = 2130771998;
			
			// aapt resource value: 0x7f0100ed
			public const int spinBars = 2130772205;
			
			// aapt resource value: 0x7f0100a1
			public const int spinnerDropDownItemStyle = 2130772129;
			
			// aapt resource value: 0x7f0100e2
			public const int spinnerStyle = 2130772194;
			
			// aapt resource value: 0x7f01011d
			public const int splitTrack = 2130772253;
			
			// aapt resource value: 0x7f010066
			public const int srcCompat = 2130772070;
			
			// aapt resource value: 0x7f010020
			public const int stackFromEnd = 2130772000;
			
			// aapt resource value: 0x7f010190
			public const int start_with_openstreetmap = 2130772368;
			
			// aapt resource value: 0x7f010104
			public const int state_above_anchor = 2130772228;
			
			// aapt resource value: 0x7f010136
			public const int state_collapsed = 2130772278;
			
			// aapt resource value: 0x7f010137
			public const int state_collapsible = 2130772279;
			
			// aapt resource value: 0x7f01014f
			public const int statusBarBackground = 2130772303;
			
			// aapt resource value: 0x7f010145
			public const int statusBarScrim = 2130772293;
			
			// aapt resource value: 0x7f010102
			public const int subMenuArrow = 2130772226;
			
			// aapt resource value: 0x7f010113
			public const int submitBackground = 2130772243;
			
			// aapt resource value: 0x7f010045
			public const int subtitle = 2130772037;
			
			// aapt resource value: 0x7f010120
			public const int subtitleTextAppearance = 2130772256;
			
			// aapt resource value: 0x7f01012f
			public const int subtitleTextColor = 2130772271;
			
			// aapt resource value: 0x7f010047
			public const int subtitleTextStyle = 2130772039;
			
			// aapt resource value: 0x7f010111
			public const int suggestionRowLayout = 2130772241;
			
			// aapt resource value: 0x7f01011b
			public const int switchMinWidth = 2130772251;
			
			// aapt resource value: 0x7f01011c
			public const int switchPadding = 2130772252;
			
			// aapt resource value: 0x7f0100e3
			public const int switchStyle = 2130772195;
			
			// aapt resource value: 0x7f01011a
			public const int switchTextAppearance = 2130772250;
			
			// aapt resource value: 0x7f01016c
			public const int tabBackground = 2130772332;
			
			// aapt resource value: 0x7f01016b
			public const int tabContentStart = 2130772331;
			
			// aapt resource value: 0x7f01016e
			public const int tabGravity = 2130772334;
			
			// aapt resource value: 0x7f010169
			public const int tabIndicatorColor = 2130772329;
			
			// aapt resource value: 0x7f01016a
			public const int tabIndicatorHeight = 2130772330;
			
			// aapt resource value: 0x7f010170
			public const int tabMaxWidth = 2130772336;
			
			// aapt resource value: 0x7f01016f
			public const int tabMinWidth = 2130772335;
			
			// aapt resource value: 0x7f01016d
			public const int tabMode = 2130772333;
			
			// aapt resource value: 0x7f010178
			public const int tabPadding = 2130772344;
			
			// aapt resource value: 0x7f010177
			public const int tabPaddingBottom = 2130772343;
			
			// aapt resource value: 0x7f010176
			public const int tabPaddingEnd = 2130772342;
			
			// aapt resource value: 0x7f010174
			public const int tabPaddingStart = 2130772340;
			
			// aapt resource value: 0x7f010175
			public const int tabPaddingTop = 2130772341;
			
			// aapt resource value: 0x7f010173
			public const int tabSelectedTextColor = 2130772339;
			
			// aapt resource value: 0x7f010171
			public const int tabTextAppearance = 2130772337;
			
			// aapt resource value: 0x7f010172
			public const int tabTextColor = 2130772338;
			
			// aapt resource value: 0x7f01006c
			public const int textAllCaps = 2130772076;
			
			// aapt resource value: 0x7f010099
			public const int textAppearanceLargePopupMenu = 2130772121;
			
			// aapt resource value: 0x7f0100be
			public const int textAppearanceListItem = 2130772158;
			
			// aapt resource value: 0x7f0100bf
			public const int textAppearanceListItemSecondary = 2130772159;
			
			// aapt resource value: 0x7f0100c0
			public const int textAppearanceListItemSmall = 2130772160;
			
			// aapt resource value: 0x7f01009b
			public const int textAppearancePopupMenuHeader = 2130772123;
			
			// aapt resource value: 0x7f0100b4
			public const int textAppearanceSearchResultSubtitle = 2130772148;
			
			// aapt resource value: 0x7f0100b3
			public const int textAppearanceSearchResultTitle = 2130772147;
			
			// aapt resource value: 0x7f01009a
			public const int textAppearanceSmallPopupMenu = 2130772122;
			
			// aapt resource value: 0x7f0100d3
			public const int textColorAlertDialogListItem = 2130772179;
			
			// aapt resource value: 0x7f010158
			public const int textColorError = 2130772312;
			
			// aapt resource value: 0x7f0100b5
			public const int textColorSearchUrl = 2130772149;
			
			// aapt resource value: 0x7f010132
			public const int theme = 2130772274;
			
			// aapt resource value: 0x7f0100f3
			public const int thickness = 2130772211;
			
			// aapt resource value: 0x7f010119
			public const int thumbTextPadding = 2130772249;
			
			// aapt resource value: 0x7f010114
			public const int thumbTint = 2130772244;
			
			// aapt resource value: 0x7f010115
			public const int thumbTintMode = 2130772245;
			
			// aapt resource value: 0x7f010069
			public const int tickMark = 2130772073;
			
			// aapt resource value: 0x7f01006a
			public const int tickMarkTint = 2130772074;
			
			// aapt resource value: 0x7f01006b
			public const int tickMarkTintMode = 2130772075;
			
			// aapt resource value: 0x7f010067
			public const int tint = 2130772071;
			
			// aapt resource value: 0x7f010068
			public const int tintMode = 2130772072;
			
			// aapt resource value: 0x7f010042
			public const int title = 2130772034;
			
			// aapt resource value: 0x7f01014b
			public const int titleEnabled = 2130772299;
			
			// aapt resource value: 0x7f010121
			public const int titleMargin = 2130772257;
			
			// aapt resource value: 0x7f010125
			public const int titleMarginBottom = 2130772261;
			
			// aapt resource value: 0x7f010123
			public const int titleMarginEnd = 2130772259;
			
			// aapt resource value: 0x7f010122
			public const int titleMarginStart = 2130772258;
			
			// aapt resource value: 0x7f010124
			public const int titleMarginTop = 2130772260;
			
			// aapt resource value: 0x7f010126
			public const int titleMargins = 2130772262;
			
			// aapt resource value: 0x7f01011f
			public const int titleTextAppearance = 2130772255;
			
			// aapt resource value: 0x7f01012e
			public const int titleTextColor = 2130772270;
			
			// aapt resource value: 0x7f010046
			public const int titleTextStyle = 2130772038;
			
			// aapt resource value: 0x7f010146
			public const int toolbarId = 2130772294;
			
			// aapt resource value: 0x7f0100ad
			public const int toolbarNavigationButtonStyle = 2130772141;
			
			// aapt resource value: 0x7f0100ac
			public const int toolbarStyle = 2130772140;
			
			// aapt resource value: 0x7f0100e6
			public const int tooltipForegroundColor = 2130772198;
			
			// aapt resource value: 0x7f0100e5
			public const int tooltipFrameBackground = 2130772197;
			
			// aapt resource value: 0x7f0100fe
			public const int tooltipText = 2130772222;
			
			// aapt resource value: 0x7f010116
			public const int track = 2130772246;
			
			// aapt resource value: 0x7f010117
			public const int trackTint = 2130772247;
			
			// aapt resource value: 0x7f010118
			public const int trackTintMode = 2130772248;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f01015d
			public const int useCompatPadding = 2130772317;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f01010f
			public const int voiceIcon = 2130772239;
			
			// aapt resource value: 0x7f010073
			public const int windowActionBar = 2130772083;
			
			// aapt resource value: 0x7f010075
			public const int windowActionBarOverlay = 2130772085;
			
			// aapt resource value: 0x7f010076
			public const int windowActionModeOverlay = 2130772086;
			
			// aapt resource value: 0x7f01007a
			public const int windowFixedHeightMajor = 2130772090;
			
			// aapt resource value: 0x7f010078
			public const int windowFixedHeightMinor = 2130772088;
			
			// aapt resource value: 0x7f010077
			public const int windowFixedWidthMajor = 2130772087;
			
			// aapt resource value: 0x7f010079
			public const int windowFixedWidthMinor = 2130772089;
			
			// aapt resource value: 0x7f01007b
			public const int windowMinWidthMajor = 2130772091;
			
			// aapt resource value: 0x7f01007c
			public const int windowMinWidthMinor = 2130772092;
			
			// aapt resource value: 0x7f010074
			public const int windowNoTitle = 2130772084;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			/// <summary>
			/// This behaves as in Animation: reading any attribute const skips this constructor,
			/// because the value is already compiled into the caller.
			/// </summary>
			static Attribute() {
				// This is the same framework call as in the other nested classes, and global::
				// keeps the name lookup out of the nested scope.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Being private, this constructor blocks instances, and an instance would hold
			/// nothing, since every member is a const.
			/// </summary>
			private Attribute() {
			}
		}
		
		/// <summary>
		/// Inside Resource, an unqualified Boolean refers to this class and not to System.Boolean,
		/// although the bool keyword is unaffected. The type byte is 0x0f, so 0x7f0f0000 =
		/// 2130706432 + 983040 = 2131689472. The six entries take indexes 0 to 5, which puts
		/// largeheap at 2131689477.
		/// </summary>
		public class Boolean {
			
			// aapt resource value: 0x7f0f0000
			public const int abc_action_bar_embed_tabs = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int abc_allow_stacked_button_bar = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int abc_config_actionMenuItemAllCaps = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int abc_config_closeDialogWhenTouchOutside = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int largeheap = 2131689477;
			
			/// <summary>
			/// Reading the const booleans below does not run this, for the same compile-time
			/// inlining reason as in Animation.
			/// </summary>
			static Boolean() {
				// Here global:: matters even more, because inside this scope the name Boolean
				// already means this class.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// Because this constructor is private, Resource.Boolean can only be used through the
			/// type name.
			/// </summary>
			private Boolean() {
			}
		}
		
		/// <summary>
		/// Inside Resource, an unqualified Color means this nested class and not
		/// Android.Graphics.Color. Ordinal ordering puts the capitalised names, from AccentColor to
		/// WatchZilla, ahead of all lowercase ones, even though their ids sit in the middle of the
		/// range. The type byte is 0x0a. calendar_active_month_bg is entry 0, which is 0x7f0a0000 =
		/// 2130706432 + 655360 = 2131361792. switch_thumb_material_light is entry 0x90 (144),
		/// giving 2131361792 + 144 = 2131361936.
		/// </summary>
		public class Color {
			
			// aapt resource value: 0x7f0a006e
			public const int AccentColor = 2131361902;
			
			// aapt resource value: 0x7f0a0070
			public const int BaseTextColor = 2131361904;
			
			// aapt resource value: 0x7f0a0068
			public const int DrGoldBelly = 2131361896;
			
			// aapt resource value: 0x7f0a0069
			public const int FruitySuperstar = 2131361897;
			
			// aapt resource value: 0x7f0a006f
			public const int InverseTextColor = 2131361903;
			
			// aapt resource value: 0x7f0a006c
			public const int MintyWarrior = 2131361900;
			
			// aapt resource value: 0x7f0a006b
			public const int RobotRebel = 2131361899;
			
			// aapt resource value: 0x7f0a006a
			public const int SpaceDetective = 2131361898;
			
			// aapt resource value: 0x7f0a006d
			public const int WatchZilla = 2131361901;
			
			// aapt resource value: 0x7f0a0075
			public const int abc_background_cache_hint_selector_material_dark = 2131361909;
			
			// aapt resource value: 0x7f0a0076
			public const int abc_background_cache_hint_selector_material_light = 2131361910;
			
			// aapt resource value: 0x7f0a0077
			public const int abc_btn_colored_borderless_text_material = 2131361911;
			
			// aapt resource value: 0x7f0a0078
			public const int abc_btn_colored_text_material = 2131361912;
			
			// aapt resource value: 0x7f0a0079
			public const int abc_color_highlight_material = 2131361913;
			
			// aapt resource value: 0x7f0a007a
			public const int abc_hint_foreground_material_dark = 2131361914;
			
			// aapt resource value: 0x7f0a007b
			public const int abc_hint_foreground_material_light = 2131361915;
			
			// aapt resource value: 0x7f0a0017
			public const int abc_input_method_navigation_guard = 2131361815;
			
			// aapt resource value: 0x7f0a007c
			public const int abc_primary_text_disable_only_material_dark = 2131361916;
			
			// aapt resource value: 0x7f0a007d
			public const int abc_primary_text_disable_only_material_light = 2131361917;
			
			// aapt resource value: 0x7f0a007e
			public const int abc_primary_text_material_dark = 2131361918;
			
			// aapt resource value: 0x7f0a007f
			public const int abc_primary_text_material_light = 2131361919;
			
			// aapt resource value: 0x7f0a0080
			public const int abc_search_url_text = 2131361920;
			
			// aapt resource value: 0x7f0a0018
			public const int abc_search_url_text_normal = 2131361816;
			
			// aapt resource value: 0x7f0a0019
			public const int abc_search_url_text_pressed = 2131361817;
			
			// aapt resource value: 0x7f0a001a
			public const int abc_search_url_text_selected = 2131361818;
			
			// aapt resource value: 0x7f0a0081
			public const int abc_secondary_text_material_dark = 2131361921;
			
			// aapt resource value: 0x7f0a0082
			public const int abc_secondary_text_material_light = 2131361922;
			
			// aapt resource value: 0x7f0a0083
			public const int abc_tint_btn_checkable = 2131361923;
			
			// aapt resource value: 0x7f0a0084
			public const int abc_tint_default = 2131361924;
			
			// aapt resource value: 0x7f0a0085
			public const int abc_tint_edittext = 2131361925;
			
			// aapt resource value: 0x7f0a0086
			public const int abc_tint_seek_thumb = 2131361926;
			
			// aapt resource value: 0x7f0a0087
			public const int abc_tint_spinner = 2131361927;
			
			// aapt resource value: 0x7f0a0088
			public const int abc_tint_switch_track = 2131361928;
			
			// aapt resource value: 0x7f0a001b
			public const int accent_material_dark = 2131361819;
			
			// aapt resource value: 0x7f0a001c
			public const int accent_material_light = 2131361820;
			
			// aapt resource value: 0x7f0a0074
			public const int actionbar_tab_indicator = 2131361908;
			
			// aapt resource value: 0x7f0a001d
			public const int background_floating_material_dark = 2131361821;
			
			// aapt resource value: 0x7f0a001e
			public const int background_floating_material_light = 2131361822;
			
			// aapt resource value: 0x7f0a001f
			public const int background_material_dark = 2131361823;
			
			// aapt resource value: 0x7f0a0020
			public const int background_material_light = 2131361824;
			
			// aapt resource value: 0x7f0a0021
			public const int bright_foreground_disabled_material_dark = 2131361825;
			
			// aapt resource value: 0x7f0a0022
			public const int bright_foreground_disabled_material_light = 2131361826;
			
			// aapt resource value: 0x7f0a0023
			public const int bright_foreground_inverse_material_dark = 2131361827;
			
			// aapt resource value: 0x7f0a0024
			public const int bright_foreground_inverse_material_light = 2131361828;
			
			// aapt resource value: 0x7f0a0025
			public const int bright_foreground_material_dark = 2131361829;
			
			// aapt resource value: 0x7f0a0026
			public const int bright_foreground_material_light = 2131361830;
			
			// aapt resource value: 0x7f0a0027
			public const int button_material_dark = 2131361831;
			
			// aapt resource value: 0x7f0a0028
			public const int button_material_light = 2131361832;
			
			// aapt resource value: 0x7f0a0000
			public const int calendar_active_month_bg = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int calendar_bg = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int calendar_divider = 2131361794;
			
			// aapt resource value: 0x7f0a0005
			public const int calendar_highlighted_day_bg = 2131361797;
			
			// aapt resource value: 0x7f0a0003
			public const int calendar_inactive_month_bg = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int calendar_selected_day_bg = 2131361796;
			
			// aapt resource value: 0x7f0a0006
			public const int calendar_selected_range_bg = 2131361798;
			
			// aapt resource value: 0x7f0a0008
			public const int calendar_text_active = 2131361800;
			
			// aapt resource value: 0x7f0a0007
			public const int calendar_text_inactive = 2131361799;
			
			// aapt resource value: 0x7f0a0009
			public const int calendar_text_selected = 2131361801;
			
			// aapt resource value: 0x7f0a0089
			public const int calendar_text_selector = 2131361929;
			
			// aapt resource value: 0x7f0a000a
			public const int calendar_text_unselectable = 2131361802;
			
			// aapt resource value: 0x7f0a0013
			public const int cardview_dark_background = 2131361811;
			
			// aapt resource value: 0x7f0a0014
			public const int cardview_light_background = 2131361812;
			
			// aapt resource value: 0x7f0a0015
			public const int cardview_shadow_end_color = 2131361813;
			
			// aapt resource value: 0x7f0a0016
			public const int cardview_shadow_start_color = 2131361814;
			
			// aapt resource value: 0x7f0a008a
			public const int common_google_signin_btn_text_dark = 2131361930;
			
			// aapt resource value: 0x7f0a000b
			public const int common_google_signin_btn_text_dark_default = 2131361803;
			
			// aapt resource value: 0x7f0a000c
			public const int common_google_signin_btn_text_dark_disabled = 2131361804;
			
			// aapt resource value: 0x7f0a000d
			public const int common_google_signin_btn_text_dark_focused = 2131361805;
			
			// aapt resource value: 0x7f0a000e
			public const int common_google_signin_btn_text_dark_pressed = 2131361806;
			
			// aapt resource value: 0x7f0a008b
			public const int common_google_signin_btn_text_light = 2131361931;
			
			// aapt resource value: 0x7f0a000f
			public const int common_google_signin_btn_text_light_default = 2131361807;
			
			// aapt resource value: 0x7f0a0010
			public const int common_google_signin_btn_text_light_disabled = 2131361808;
			
			// aapt resource value: 0x7f0a0011
			public const int common_google_signin_btn_text_light_focused = 2131361809;
			
			// aapt resource value: 0x7f0a0012
			public const int common_google_signin_btn_text_light_pressed = 2131361810;
			
			// aapt resource value: 0x7f0a008c
			public const int common_google_signin_btn_tint = 2131361932;
			
			// aapt resource value: 0x7f0a0053
			public const int design_bottom_navigation_shadow_color = 2131361875;
			
			// aapt resource value: 0x7f0a008d
			public const int design_error = 2131361933;
			
			// aapt resource value: 0x7f0a0054
			public const int design_fab_shadow_end_color = 2131361876;
			
			// aapt resource value: 0x7f0a0055
			public const int design_fab_shadow_mid_color = 2131361877;
			
			// aapt resource value: 0x7f0a0056
			public const int design_fab_shadow_start_color = 2131361878;
			
			// aapt resource value: 0x7f0a0057
			public const int design_fab_stroke_end_inner_color = 2131361879;
			
			// aapt resource value: 0x7f0a0058
			public const int design_fab_stroke_end_outer_color = 2131361880;
			
			// aapt resource value: 0x7f0a0059
			public const int design_fab_stroke_top_inner_color = 2131361881;
			
			// aapt resource value: 0x7f0a005a
			public const int design_fab_stroke_top_outer_color = 2131361882;
			
			// aapt resource value: 0x7f0a005b
			public const int design_snackbar_background_color = 2131361883;
			
			// aapt resource value: 0x7f0a008e
			public const int design_tint_password_toggle = 2131361934;
			
			// aapt resource value: 0x7f0a0029
			public const int dim_foreground_disabled_material_dark = 2131361833;
			
			// aapt resource value: 0x7f0a002a
			public const int dim_foreground_disabled_material_light = 2131361834;
			
			// aapt resource value: 0x7f0a002b
			public const int dim_foreground_material_dark = 2131361835;
			
			// aapt resource value: 0x7f0a002c
			public const int dim_foreground_material_light = 2131361836;
			
			// aapt resource value: 0x7f0a002d
			public const int error_color_material = 2131361837;
			
			// aapt resource value: 0x7f0a002e
			public const int foreground_material_dark = 2131361838;
			
			// aapt resource value: 0x7f0a002f
			public const int foreground_material_light = 2131361839;
			
			// aapt resource value: 0x7f0a0030
			public const int highlighted_text_material_dark = 2131361840;
			
			// aapt resource value: 0x7f0a0031
			public const int highlighted_text_material_light = 2131361841;
			
			// aapt resource value: 0x7f0a005e
			public const int hockeyapp_background_header = 2131361886;
			
			// aapt resource value: 0x7f0a005f
			public const int hockeyapp_background_light = 2131361887;
			
			// aapt resource value: 0x7f0a0060
			public const int hockeyapp_background_white = 2131361888;
			
			// aapt resource value: 0x7f0a0061
			public const int hockeyapp_button_background = 2131361889;
			
			// aapt resource value: 0x7f0a0062
			public const int hockeyapp_button_background_pressed = 2131361890;
			
			// aapt resource value: 0x7f0a0063
			public const int hockeyapp_button_background_selected = 2131361891;
			
			// aapt resource value: 0x7f0a0064
			public const int hockeyapp_text_black = 2131361892;
			
			// aapt resource value: 0x7f0a0065
			public const int hockeyapp_text_light = 2131361893;
			
			// aapt resource value: 0x7f0a0066
			public const int hockeyapp_text_normal = 2131361894;
			
			// aapt resource value: 0x7f0a0067
			public const int hockeyapp_text_white = 2131361895;
			
			// aapt resource value: 0x7f0a0032
			public const int material_blue_grey_800 = 2131361842;
			
			// aapt resource value: 0x7f0a0033
			public const int material_blue_grey_900 = 2131361843;
			
			// aapt resource value: 0x7f0a0034
			public const int material_blue_grey_950 = 2131361844;
			
			// aapt resource value: 0x7f0a0035
			public const int material_deep_teal_200 = 2131361845;
			
			// aapt resource value: 0x7f0a0036
			public const int material_deep_teal_500 = 2131361846;
			
			// aapt resource value: 0x7f0a0037
			public const int material_grey_100 = 2131361847;
			
			// aapt resource value: 0x7f0a0038
			public const int material_grey_300 = 2131361848;
			
			// aapt resource value: 0x7f0a0039
			public const int material_grey_50 = 2131361849;
			
			// aapt resource value: 0x7f0a003a
			public const int material_grey_600 = 2131361850;
			
			// aapt resource value: 0x7f0a003b
			public const int material_grey_800 = 2131361851;
			
			// aapt resource value: 0x7f0a003c
			public const int material_grey_850 = 2131361852;
			
			// aapt resource value: 0x7f0a003d
			public const int material_grey_900 = 2131361853;
			
			// aapt resource value: 0x7f0a005c
			public const int notification_action_color_filter = 2131361884;
			
			// aapt resource value: 0x7f0a0071
			public const int notification_icon = 2131361905;
			
			// aapt resource value: 0x7f0a005d
			public const int notification_icon_bg_color = 2131361885;
			
			// aapt resource value: 0x7f0a0052
			public const int notification_material_background_media_default_color = 2131361874;
			
			// aapt resource value: 0x7f0a0072
			public const int primary = 2131361906;
			
			// aapt resource value: 0x7f0a0073
			public const int primary_dark = 2131361907;
			
			// aapt resource value: 0x7f0a003e
			public const int primary_dark_material_dark = 2131361854;
			
			// aapt resource value: 0x7f0a003f
			public const int primary_dark_material_light = 2131361855;
			
			// aapt resource value: 0x7f0a0040
			public const int primary_material_dark = 2131361856;
			
			// aapt resource value: 0x7f0a0041
			public const int primary_material_light = 2131361857;
			
			// aapt resource value: 0x7f0a0042
			public const int primary_text_default_material_dark = 2131361858;
			
			// aapt resource value: 0x7f0a0043
			public const int primary_text_default_material_light = 2131361859;
			
			// aapt resource value: 0x7f0a0044
			public const int primary_text_disabled_material_dark = 2131361860;
			
			// aapt resource value: 0x7f0a0045
			public const int primary_text_disabled_material_light = 2131361861;
			
			// aapt resource value: 0x7f0a0046
			public const int ripple_material_dark = 2131361862;
			
			// aapt resource value: 0x7f0a0047
			public const int ripple_material_light = 2131361863;
			
			// aapt resource value: 0x7f0a0048
			public const int secondary_text_default_material_dark = 2131361864;
			
			// aapt resource value: 0x7f0a0049
			public const int secondary_text_default_material_light = 2131361865;
			
			// aapt resource value: 0x7f0a004a
			public const int secondary_text_disabled_material_dark = 2131361866;
			
			// aapt resource value: 0x7f0a004b
			public const int secondary_text_disabled_material_light = 2131361867;
			
			// aapt resource value: 0x7f0a004c
			public const int switch_thumb_disabled_material_dark = 2131361868;
			
			// aapt resource value: 0x7f0a004d
			public const int switch_thumb_disabled_material_light = 2131361869;
			
			// aapt resource value: 0x7f0a008f
			public const int switch_thumb_material_dark = 2131361935;
			
			// aapt resource value: 0x7f0a0090
			public const int switch_thumb_material_light = 2131361936;
			
			// aapt resource value: 0x7f0a004e
			public const int switch_thumb_normal_material_dark = 2131361870;
			
			// aapt resource value: 0x7f0a004f
			public const int switch_thumb_normal_material_light = 2131361871;
			
			// aapt resource value: 0x7f0a0050
			public const int tooltip_background_dark = 2131361872;
			
			// aapt resource value: 0x7f0a0051
			public const int tooltip_background_light = 2131361873;
			
			/// <summary>
			/// Reading a colour id never triggers this, since the id is compiled into the caller as
			/// a literal.
			/// </summary>
			static Color() {
				// The global:: prefix keeps Android from resolving to anything declared nearer
				// than the root namespace.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			/// <summary>
			/// The private constructor rules out new Resource.Color(), which also keeps the name
			/// from being mistaken for a colour value type.
			/// </summary>
			private Color() {
			}
		}
	}
}
