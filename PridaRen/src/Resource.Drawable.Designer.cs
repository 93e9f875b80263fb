#pragma warning disable 1591

namespace PridaRen
{
	/// <summary>Auto-generated helper classes, to initialize Android resources.</summary>
	public partial class Resource
	{
		public partial class Drawable
		{

			// aapt resource value: 0x7f020000
			public const int abc_ab_share_pack_mtrl_alpha = 2130837504;

			// aapt resource value: 0x7f020001
			public const int abc_action_bar_item_background_material = 2130837505;

			// aapt resource value: 0x7f020002
			public const int abc_btn_borderless_material = 2130837506;

			// aapt resource value: 0x7f020003
			public const int abc_btn_check_material = 2130837507;

			// aapt resource value: 0x7f020004
			public const int abc_btn_check_to_on_mtrl_000 = 2130837508;

			// aapt resource value: 0x7f020005
			public const int abc_btn_check_to_on_mtrl_015 = 2130837509;

			// aapt resource value: 0x7f020006
			public const int abc_btn_colored_material = 2130837510;

			// aapt resource value: 0x7f020007
			public const int abc_btn_default_mtrl_shape = 2130837511;

			// aapt resource value: 0x7f020008
			public const int abc_btn_radio_material = 2130837512;

			// aapt resource value: 0x7f020009
			public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;

			// aapt resource value: 0x7f02000a
			public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;

			// aapt resource value: 0x7f02000b
			public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;

			// aapt resource value: 0x7f02000c
			public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;

			// aapt resource value: 0x7f02000d
			public const int abc_cab_background_internal_bg = 2130837517;

			// aapt resource value: 0x7f02000e
			public const int abc_cab_background_top_material = 2130837518;

			// aapt resource value: 0x7f02000f
			public const int abc_cab_background_top_mtrl_alpha = 2130837519;

			// aapt resource value: 0x7f020010
			public const int abc_control_background_material = 2130837520;

			// aapt resource value: 0x7f020011
			public const int abc_dialog_material_background = 2130837521;

			// aapt resource value: 0x7f020012
			public const int abc_edit_text_material = 2130837522;

			// aapt resource value: 0x7f020013
			public const int abc_ic_ab_back_material = 2130837523;

			// aapt resource value: 0x7f020014
			public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;

			// aapt resource value: 0x7f020015
			public const int abc_ic_clear_material = 2130837525;

			// aapt resource value: 0x7f020016
			public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;

			// aapt resource value: 0x7f020017
			public const int abc_ic_go_search_api_material = 2130837527;

			// aapt resource value: 0x7f020018
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;

			// aapt resource value: 0x7f020019
			public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;

			// aapt resource value: 0x7f02001a
			public const int abc_ic_menu_overflow_material = 2130837530;

			// aapt resource value: 0x7f02001b
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;

			// aapt resource value: 0x7f02001c
			public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;

			// aapt resource value: 0x7f02001d
			public const int abc_ic_menu_share_mtrl_alpha = 2130837533;

			// aapt resource value: 0x7f02001e
			public const int abc_ic_search_api_material = 2130837534;

			// aapt resource value: 0x7f02001f
			public const int abc_ic_star_black_16dp = 2130837535;

			// aapt resource value: 0x7f020020
			public const int abc_ic_star_black_36dp = 2130837536;

			// aapt resource value: 0x7f020021
			public const int abc_ic_star_black_48dp = 2130837537;

			// aapt resource value: 0x7f020022
			public const int abc_ic_star_half_black_16dp = 2130837538;

			// aapt resource value: 0x7f020023
			public const int abc_ic_star_half_black_36dp = 2130837539;

			// aapt resource value: 0x7f020024
			public const int abc_ic_star_half_black_48dp = 2130837540;

			// aapt resource value: 0x7f020025
			public const int abc_ic_voice_search_api_material = 2130837541;

			// aapt resource value: 0x7f020026
			public const int abc_item_background_holo_dark = 2130837542;

			// aapt resource value: 0x7f020027
			public const int abc_item_background_holo_light = 2130837543;

			// aapt resource value: 0x7f020028
			public const int abc_list_divider_mtrl_alpha = 2130837544;

			// aapt resource value: 0x7f020029
			public const int abc_list_focused_holo = 2130837545;

			// aapt resource value: 0x7f02002a
			public const int abc_list_longpressed_holo = 2130837546;

			// aapt resource value: 0x7f02002b
			public const int abc_list_pressed_holo_dark = 2130837547;

			// aapt resource value: 0x7f02002c
			public const int abc_list_pressed_holo_light = 2130837548;

			// aapt resource value: 0x7f02002d
			public const int abc_list_selector_background_transition_holo_dark = 2130837549;

			// aapt resource value: 0x7f02002e
			public const int abc_list_selector_background_transition_holo_light = 2130837550;

			// aapt resource value: 0x7f02002f
			public const int abc_list_selector_disabled_holo_dark = 2130837551;

			// aapt resource value: 0x7f020030
			public const int abc_list_selector_disabled_holo_light = 2130837552;

			// aapt resource value: 0x7f020031
			public const int abc_list_selector_holo_dark = 2130837553;

			// aapt resource value: 0x7f020032
			public const int abc_list_selector_holo_light = 2130837554;

			// aapt resource value: 0x7f020033
			public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;

			// aapt resource value: 0x7f020034
			public const int abc_popup_background_mtrl_mult = 2130837556;

			// aapt resource value: 0x7f020035
			public const int abc_ratingbar_indicator_material = 2130837557;

			// aapt resource value: 0x7f020036
			public const int abc_ratingbar_material = 2130837558;

			// aapt resource value: 0x7f020037
			public const int abc_ratingbar_small_material = 2130837559;

			// aapt resource value: 0x7f020038
			public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;

			// aapt resource value: 0x7f020039
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;

			// aapt resource value: 0x7f02003a
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;

			// aapt resource value: 0x7f02003b
			public const int abc_scrubber_primary_mtrl_alpha = 2130837563;

			// aapt resource value: 0x7f02003c
			public const int abc_scrubber_track_mtrl_alpha = 2130837564;

			// aapt resource value: 0x7f02003d
			public const int abc_seekbar_thumb_material = 2130837565;

			// aapt resource value: 0x7f02003e
			public const int abc_seekbar_tick_mark_material = 2130837566;

			// aapt resource value: 0x7f02003f
			public const int abc_seekbar_track_material = 2130837567;

			// aapt resource value: 0x7f020040
			public const int abc_spinner_mtrl_am_alpha = 2130837568;

			// aapt resource value: 0x7f020041
			public const int abc_spinner_textfield_background_material = 2130837569;

			// aapt resource value: 0x7f020042
			public const int abc_switch_thumb_material = 2130837570;

			// aapt resource value: 0x7f020043
			public const int abc_switch_track_mtrl_alpha = 2130837571;

			// aapt resource value: 0x7f020044
			public const int abc_tab_indicator_material = 2130837572;

			// aapt resource value: 0x7f020045
			public const int abc_tab_indicator_mtrl_alpha = 2130837573;

			// aapt resource value: 0x7f020046
			public const int abc_text_cursor_material = 2130837574;

			// aapt resource value: 0x7f020047
			public const int abc_text_select_handle_left_mtrl_dark = 2130837575;

			// aapt resource value: 0x7f020048
			public const int abc_text_select_handle_left_mtrl_light = 2130837576;

			// aapt resource value: 0x7f020049
			public const int abc_text_select_handle_middle_mtrl_dark = 2130837577;

			// aapt resource value: 0x7f02004a
			public const int abc_text_select_handle_middle_mtrl_light = 2130837578;

			// aapt resource value: 0x7f02004b
			public const int abc_text_select_handle_right_mtrl_dark = 2130837579;

			// aapt resource value: 0x7f02004c
			public const int abc_text_select_handle_right_mtrl_light = 2130837580;

			// aapt resource value: 0x7f02004d
			public const int abc_textfield_activated_mtrl_alpha = 2130837581;

			// aapt resource value: 0x7f02004e
			public const int abc_textfield_default_mtrl_alpha = 2130837582;

			// aapt resource value: 0x7f02004f
			public const int abc_textfield_search_activated_mtrl_alpha = 2130837583;

			// aapt resource value: 0x7f020050
			public const int abc_textfield_search_default_mtrl_alpha = 2130837584;

			// aapt resource value: 0x7f020051
			public const int abc_textfield_search_material = 2130837585;

			// aapt resource value: 0x7f020052
			public const int abc_vector_test = 2130837586;

			// aapt resource value: 0x7f020053
			public const int ad16 = 2130837587;

			// aapt resource value: 0x7f020054
			public const int addavatar = 2130837588;

			// aapt resource value: 0x7f020055
			public const int addphoto = 2130837589;

			// aapt resource value: 0x7f020056
			public const int appicon = 2130837590;

			// aapt resource value: 0x7f020057
			public const int avd_hide_password = 2130837591;

			// aapt resource value: 0x7f0204c4
			public const int avd_hide_password_1 = 2130838724;

			// aapt resource value: 0x7f0204c5
			public const int avd_hide_password_2 = 2130838725;

			// aapt resource value: 0x7f0204c6
			public const int avd_hide_password_3 = 2130838726;

			// aapt resource value: 0x7f020058
			public const int avd_show_password = 2130837592;

			// aapt resource value: 0x7f0204c7
			public const int avd_show_password_1 = 2130838727;

			// aapt resource value: 0x7f0204c8
			public const int avd_show_password_2 = 2130838728;

			// aapt resource value: 0x7f0204c9
			public const int avd_show_password_3 = 2130838729;

			// aapt resource value: 0x7f020059
			public const int battery_20 = 2130837593;

			// aapt resource value: 0x7f02005a
			public const int battery_40 = 2130837594;

			// aapt resource value: 0x7f02005b
			public const int battery_60 = 2130837595;

			// aapt resource value: 0x7f02005c
			public const int battery_80 = 2130837596;

			// aapt resource value: 0x7f02005d
			public const int battery_charging = 2130837597;

			// aapt resource value: 0x7f02005e
			public const int battery_empty = 2130837598;

			// aapt resource value: 0x7f02005f
			public const int battery_full = 2130837599;

			// aapt resource value: 0x7f020060
			public const int battery_unknown = 2130837600;

			// aapt resource value: 0x7f020061
			public const int beacon_config_en = 2130837601;

			// aapt resource value: 0x7f020062
			public const int boxbottom = 2130837602;

			// aapt resource value: 0x7f020063
			public const int butterfly = 2130837603;

			// aapt resource value: 0x7f020064
			public const int calendar_bg_selector = 2130837604;

			// aapt resource value: 0x7f020065
			public const int check_location = 2130837605;

			// aapt resource value: 0x7f020066
			public const int circle = 2130837606;

			// aapt resource value: 0x7f020067
			public const int circularprogress_dorrivex = 2130837607;

			// aapt resource value: 0x7f020068
			public const int circularprogress_white = 2130837608;

			// aapt resource value: 0x7f020069
			public const int closeupwatch = 2130837609;

			// aapt resource value: 0x7f02006a
			public const int common_full_open_on_phone = 2130837610;

			// aapt resource value: 0x7f02006b
			public const int common_google_signin_btn_icon_dark = 2130837611;

			// aapt resource value: 0x7f02006c
			public const int common_google_signin_btn_icon_dark_focused = 2130837612;

			// aapt resource value: 0x7f02006d
			public const int common_google_signin_btn_icon_dark_normal = 2130837613;

			// aapt resource value: 0x7f02006e
			public const int common_google_signin_btn_icon_dark_normal_background = 2130837614;

			// aapt resource value: 0x7f02006f
			public const int common_google_signin_btn_icon_disabled = 2130837615;

			// aapt resource value: 0x7f020070
			public const int common_google_signin_btn_icon_light = 2130837616;

			// aapt resource value: 0x7f020071
			public const int common_google_signin_btn_icon_light_focused = 2130837617;

			// aapt resource value: 0x7f020072
			public const int common_google_signin_btn_icon_light_normal = 2130837618;

			// aapt resource value: 0x7f020073
			public const int common_google_signin_btn_icon_light_normal_background = 2130837619;

			// aapt resource value: 0x7f020074
			public const int common_google_signin_btn_text_dark = 2130837620;

			// aapt resource value: 0x7f020075
			public const int common_google_signin_btn_text_dark_focused = 2130837621;

			// aapt resource value: 0x7f020076
			public const int common_google_signin_btn_text_dark_normal = 2130837622;

			// aapt resource value: 0x7f020077
			public const int common_google_signin_btn_text_dark_normal_background = 2130837623;

			// aapt resource value: 0x7f020078
			public const int common_google_signin_btn_text_disabled = 2130837624;

			// aapt resource value: 0x7f020079
			public const int common_google_signin_btn_text_light = 2130837625;

			// aapt resource value: 0x7f02007a
			public const int common_google_signin_btn_text_light_focused = 2130837626;

			// aapt resource value: 0x7f02007b
			public const int common_google_signin_btn_text_light_normal = 2130837627;

			// aapt resource value: 0x7f02007c
			public const int common_google_signin_btn_text_light_normal_background = 2130837628;

			// aapt resource value: 0x7f02007d
			public const int design_bottom_navigation_item_background = 2130837629;

			// aapt resource value: 0x7f02007e
			public const int design_fab_background = 2130837630;

			// aapt resource value: 0x7f02007f
			public const int design_ic_visibility = 2130837631;

			// aapt resource value: 0x7f020080
			public const int design_ic_visibility_off = 2130837632;

			// aapt resource value: 0x7f020081
			public const int design_password_eye = 2130837633;

			// aapt resource value: 0x7f020082
			public const int design_snackbar_background = 2130837634;

			// aapt resource value: 0x7f020083
			public const int doodle = 2130837635;

			// aapt resource value: 0x7f020084
			public const int googleg_disabled_color_18 = 2130837636;

			// aapt resource value: 0x7f020085
			public const int googleg_standard_color_18 = 2130837637;

			// aapt resource value: 0x7f020086
			public const int grial_logo = 2130837638;

			// aapt resource value: 0x7f020087
			public const int hamburguer_icon = 2130837639;

			// aapt resource value: 0x7f020088
			public const int hockeyapp_btn_background = 2130837640;

			// aapt resource value: 0x7f020089
			public const int home_marker = 2130837641;

			// aapt resource value: 0x7f02008a
			public const int homeicon = 2130837642;

			// aapt resource value: 0x7f02008b
			public const int ic_action_new_doodle = 2130837643;

			// aapt resource value: 0x7f02008c
			public const int ic_action_new_text = 2130837644;

			// aapt resource value: 0x7f02008d
			public const int ic_audiotrack_dark = 2130837645;

			// aapt resource value: 0x7f02008e
			public const int ic_audiotrack_light = 2130837646;

			// aapt resource value: 0x7f02008f
			public const int ic_dialog_close_dark = 2130837647;

			// aapt resource value: 0x7f020090
			public const int ic_dialog_close_light = 2130837648;

			// aapt resource value: 0x7f020091
			public const int ic_errorstatus = 2130837649;

			// aapt resource value: 0x7f020092
			public const int ic_group_collapse_00 = 2130837650;

			// aapt resource value: 0x7f020093
			public const int ic_group_collapse_01 = 2130837651;

			// aapt resource value: 0x7f020094
			public const int ic_group_collapse_02 = 2130837652;

			// aapt resource value: 0x7f020095
			public const int ic_group_collapse_03 = 2130837653;

			// aapt resource value: 0x7f020096
			public const int ic_group_collapse_04 = 2130837654;

			// aapt resource value: 0x7f020097
			public const int ic_group_collapse_05 = 2130837655;

			// aapt resource value: 0x7f020098
			public const int ic_group_collapse_06 = 2130837656;

			// aapt resource value: 0x7f020099
			public const int ic_group_collapse_07 = 2130837657;

			// aapt resource value: 0x7f02009a
			public const int ic_group_collapse_08 = 2130837658;

			// aapt resource value: 0x7f02009b
			public const int ic_group_collapse_09 = 2130837659;

			// aapt resource value: 0x7f02009c
			public const int ic_group_collapse_10 = 2130837660;

			// aapt resource value: 0x7f02009d
			public const int ic_group_collapse_11 = 2130837661;

			// aapt resource value: 0x7f02009e
			public const int ic_group_collapse_12 = 2130837662;

			// aapt resource value: 0x7f02009f
			public const int ic_group_collapse_13 = 2130837663;

			// aapt resource value: 0x7f0200a0
			public const int ic_group_collapse_14 = 2130837664;

			// aapt resource value: 0x7f0200a1
			public const int ic_group_collapse_15 = 2130837665;

			// aapt resource value: 0x7f0200a2
			public const int ic_group_expand_00 = 2130837666;

			// aapt resource value: 0x7f0200a3
			public const int ic_group_expand_01 = 2130837667;

			// aapt resource value: 0x7f0200a4
			public const int ic_group_expand_02 = 2130837668;

			// aapt resource value: 0x7f0200a5
			public const int ic_group_expand_03 = 2130837669;

			// aapt resource value: 0x7f0200a6
			public const int ic_group_expand_04 = 2130837670;

			// aapt resource value: 0x7f0200a7
			public const int ic_group_expand_05 = 2130837671;

			// aapt resource value: 0x7f0200a8
			public const int ic_group_expand_06 = 2130837672;

			// aapt resource value: 0x7f0200a9
			public const int ic_group_expand_07 = 2130837673;

			// aapt resource value: 0x7f0200aa
			public const int ic_group_expand_08 = 2130837674;

			// aapt resource value: 0x7f0200ab
			public const int ic_group_expand_09 = 2130837675;

			// aapt resource value: 0x7f0200ac
			public const int ic_group_expand_10 = 2130837676;

			// aapt resource value: 0x7f0200ad
			public const int ic_group_expand_11 = 2130837677;

			// aapt resource value: 0x7f0200ae
			public const int ic_group_expand_12 = 2130837678;

			// aapt resource value: 0x7f0200af
			public const int ic_group_expand_13 = 2130837679;

			// aapt resource value: 0x7f0200b0
			public const int ic_group_expand_14 = 2130837680;

			// aapt resource value: 0x7f0200b1
			public const int ic_group_expand_15 = 2130837681;

			// aapt resource value: 0x7f0200b2
			public const int ic_launcher_APP = 2130837682;

			// aapt resource value: 0x7f0200b3
			public const int ic_media_pause_dark = 2130837683;

			// aapt resource value: 0x7f0200b4
			public const int ic_media_pause_light = 2130837684;

			// aapt resource value: 0x7f0200b5
			public const int ic_media_play_dark = 2130837685;

			// aapt resource value: 0x7f0200b6
			public const int ic_media_play_light = 2130837686;

			// aapt resource value: 0x7f0200b7
			public const int ic_media_stop_dark = 2130837687;

			// aapt resource value: 0x7f0200b8
			public const int ic_media_stop_light = 2130837688;

			// aapt resource value: 0x7f0200b9
			public const int ic_mr_button_connected_00_dark = 2130837689;

			// aapt resource value: 0x7f0200ba
			public const int ic_mr_button_connected_00_light = 2130837690;

			// aapt resource value: 0x7f0200bb
			public const int ic_mr_button_connected_01_dark = 2130837691;

			// aapt resource value: 0x7f0200bc
			public const int ic_mr_button_connected_01_light = 2130837692;

			// aapt resource value: 0x7f0200bd
			public const int ic_mr_button_connected_02_dark = 2130837693;

			// aapt resource value: 0x7f0200be
			public const int ic_mr_button_connected_02_light = 2130837694;

			// aapt resource value: 0x7f0200bf
			public const int ic_mr_button_connected_03_dark = 2130837695;

			// aapt resource value: 0x7f0200c0
			public const int ic_mr_button_connected_03_light = 2130837696;

			// aapt resource value: 0x7f0200c1
			public const int ic_mr_button_connected_04_dark = 2130837697;

			// aapt resource value: 0x7f0200c2
			public const int ic_mr_button_connected_04_light = 2130837698;

			// aapt resource value: 0x7f0200c3
			public const int ic_mr_button_connected_05_dark = 2130837699;

			// aapt resource value: 0x7f0200c4
			public const int ic_mr_button_connected_05_light = 2130837700;

			// aapt resource value: 0x7f0200c5
			public const int ic_mr_button_connected_06_dark = 2130837701;

			// aapt resource value: 0x7f0200c6
			public const int ic_mr_button_connected_06_light = 2130837702;

			// aapt resource value: 0x7f0200c7
			public const int ic_mr_button_connected_07_dark = 2130837703;

			// aapt resource value: 0x7f0200c8
			public const int ic_mr_button_connected_07_light = 2130837704;

			// aapt resource value: 0x7f0200c9
			public const int ic_mr_button_connected_08_dark = 2130837705;

			// aapt resource value: 0x7f0200ca
			public const int ic_mr_button_connected_08_light = 2130837706;

			// aapt resource value: 0x7f0200cb
			public const int ic_mr_button_connected_09_dark = 2130837707;

			// aapt resource value: 0x7f0200cc
			public const int ic_mr_button_connected_09_light = 2130837708;

			// aapt resource value: 0x7f0200cd
			public const int ic_mr_button_connected_10_dark = 2130837709;

			// aapt resource value: 0x7f0200ce
			public const int ic_mr_button_connected_10_light = 2130837710;

			// aapt resource value: 0x7f0200cf
			public const int ic_mr_button_connected_11_dark = 2130837711;

			// aapt resource value: 0x7f0200d0
			public const int ic_mr_button_connected_11_light = 2130837712;

			// aapt resource value: 0x7f0200d1
			public const int ic_mr_button_connected_12_dark = 2130837713;

			// aapt resource value: 0x7f0200d2
			public const int ic_mr_button_connected_12_light = 2130837714;

			// aapt resource value: 0x7f0200d3
			public const int ic_mr_button_connected_13_dark = 2130837715;

			// aapt resource value: 0x7f0200d4
			public const int ic_mr_button_connected_13_light = 2130837716;

			// aapt resource value: 0x7f0200d5
			public const int ic_mr_button_connected_14_dark = 2130837717;

			// aapt resource value: 0x7f0200d6
			public const int ic_mr_button_connected_14_light = 2130837718;

			// aapt resource value: 0x7f0200d7
			public const int ic_mr_button_connected_15_dark = 2130837719;

			// aapt resource value: 0x7f0200d8
			public const int ic_mr_button_connected_15_light = 2130837720;

			// aapt resource value: 0x7f0200d9
			public const int ic_mr_button_connected_16_dark = 2130837721;

			// aapt resource value: 0x7f0200da
			public const int ic_mr_button_connected_16_light = 2130837722;

			// aapt resource value: 0x7f0200db
			public const int ic_mr_button_connected_17_dark = 2130837723;

			// aapt resource value: 0x7f0200dc
			public const int ic_mr_button_connected_17_light = 2130837724;

			// aapt resource value: 0x7f0200dd
			public const int ic_mr_button_connected_18_dark = 2130837725;

			// aapt resource value: 0x7f0200de
			public const int ic_mr_button_connected_18_light = 2130837726;

			// aapt resource value: 0x7f0200df
			public const int ic_mr_button_connected_19_dark = 2130837727;

			// aapt resource value: 0x7f0200e0
			public const int ic_mr_button_connected_19_light = 2130837728;

			// aapt resource value: 0x7f0200e1
			public const int ic_mr_button_connected_20_dark = 2130837729;

			// aapt resource value: 0x7f0200e2
			public const int ic_mr_button_connected_20_light = 2130837730;

			// aapt resource value: 0x7f0200e3
			public const int ic_mr_button_connected_21_dark = 2130837731;

			// aapt resource value: 0x7f0200e4
			public const int ic_mr_button_connected_21_light = 2130837732;

			// aapt resource value: 0x7f0200e5
			public const int ic_mr_button_connected_22_dark = 2130837733;

			// aapt resource value: 0x7f0200e6
			public const int ic_mr_button_connected_22_light = 2130837734;

			// aapt resource value: 0x7f0200e7
			public const int ic_mr_button_connected_23_dark = 2130837735;

			// aapt resource value: 0x7f0200e8
			public const int ic_mr_button_connected_23_light = 2130837736;

			// aapt resource value: 0x7f0200e9
			public const int ic_mr_button_connected_24_dark = 2130837737;

			// aapt resource value: 0x7f0200ea
			public const int ic_mr_button_connected_24_light = 2130837738;

			// aapt resource value: 0x7f0200eb
			public const int ic_mr_button_connected_25_dark = 2130837739;

			// aapt resource value: 0x7f0200ec
			public const int ic_mr_button_connected_25_light = 2130837740;

			// aapt resource value: 0x7f0200ed
			public const int ic_mr_button_connected_26_dark = 2130837741;

			// aapt resource value: 0x7f0200ee
			public const int ic_mr_button_connected_26_light = 2130837742;

			// aapt resource value: 0x7f0200ef
			public const int ic_mr_button_connected_27_dark = 2130837743;

			// aapt resource value: 0x7f0200f0
			public const int ic_mr_button_connected_27_light = 2130837744;

			// aapt resource value: 0x7f0200f1
			public const int ic_mr_button_connected_28_dark = 2130837745;

			// aapt resource value: 0x7f0200f2
			public const int ic_mr_button_connected_28_light = 2130837746;

			// aapt resource value: 0x7f0200f3
			public const int ic_mr_button_connected_29_dark = 2130837747;

			// aapt resource value: 0x7f0200f4
			public const int ic_mr_button_connected_29_light = 2130837748;

			// aapt resource value: 0x7f0200f5
			public const int ic_mr_button_connected_30_dark = 2130837749;

			// aapt resource value: 0x7f0200f6
			public const int ic_mr_button_connected_30_light = 2130837750;

			// aapt resource value: 0x7f0200f7
			public const int ic_mr_button_connecting_00_dark = 2130837751;

			// aapt resource value: 0x7f0200f8
			public const int ic_mr_button_connecting_00_light = 2130837752;

			// aapt resource value: 0x7f0200f9
			public const int ic_mr_button_connecting_01_dark = 2130837753;

			// aapt resource value: 0x7f0200fa
			public const int ic_mr_button_connecting_01_light = 2130837754;

			// aapt resource value: 0x7f0200fb
			public const int ic_mr_button_connecting_02_dark = 2130837755;

			// aapt resource value: 0x7f0200fc
			public const int ic_mr_button_connecting_02_light = 2130837756;

			// aapt resource value: 0x7f0200fd
			public const int ic_mr_button_connecting_03_dark = 2130837757;

			// aapt resource value: 0x7f0200fe
			public const int ic_mr_button_connecting_03_light = 2130837758;

			// aapt resource value: 0x7f0200ff
			public const int ic_mr_button_connecting_04_dark = 2130837759;

			// aapt resource value: 0x7f020100
			public const int ic_mr_button_connecting_04_light = 2130837760;

			// aapt resource value: 0x7f020101
			public const int ic_mr_button_connecting_05_dark = 2130837761;

			// aapt resource value: 0x7f020102
			public const int ic_mr_button_connecting_05_light = 2130837762;

			// aapt resource value: 0x7f020103
			public const int ic_mr_button_connecting_06_dark = 2130837763;

			// aapt resource value: 0x7f020104
			public const int ic_mr_button_connecting_06_light = 2130837764;

			// aapt resource value: 0x7f020105
			public const int ic_mr_button_connecting_07_dark = 2130837765;

			// aapt resource value: 0x7f020106
			public const int ic_mr_button_connecting_07_light = 2130837766;

			// aapt resource value: 0x7f020107
			public const int ic_mr_button_connecting_08_dark = 2130837767;

			// aapt resource value: 0x7f020108
			public const int ic_mr_button_connecting_08_light = 2130837768;

			// aapt resource value: 0x7f020109
			public const int ic_mr_button_connecting_09_dark = 2130837769;

			// aapt resource value: 0x7f02010a
			public const int ic_mr_button_connecting_09_light = 2130837770;

			// aapt resource value: 0x7f02010b
			public const int ic_mr_button_connecting_10_dark = 2130837771;

			// aapt resource value: 0x7f02010c
			public const int ic_mr_button_connecting_10_light = 2130837772;

			// aapt resource value: 0x7f02010d
			public const int ic_mr_button_connecting_11_dark = 2130837773;

			// aapt resource value: 0x7f02010e
			public const int ic_mr_button_connecting_11_light = 2130837774;

			// aapt resource value: 0x7f02010f
			public const int ic_mr_button_connecting_12_dark = 2130837775;

			// aapt resource value: 0x7f020110
			public const int ic_mr_button_connecting_12_light = 2130837776;

			// aapt resource value: 0x7f020111
			public const int ic_mr_button_connecting_13_dark = 2130837777;

			// aapt resource value: 0x7f020112
			public const int ic_mr_button_connecting_13_light = 2130837778;

			// aapt resource value: 0x7f020113
			public const int ic_mr_button_connecting_14_dark = 2130837779;

			// aapt resource value: 0x7f020114
			public const int ic_mr_button_connecting_14_light = 2130837780;

			// aapt resource value: 0x7f020115
			public const int ic_mr_button_connecting_15_dark = 2130837781;

			// aapt resource value: 0x7f020116
			public const int ic_mr_button_connecting_15_light = 2130837782;

			// aapt resource value: 0x7f020117
			public const int ic_mr_button_connecting_16_dark = 2130837783;

			// aapt resource value: 0x7f020118
			public const int ic_mr_button_connecting_16_light = 2130837784;

			// aapt resource value: 0x7f020119
			public const int ic_mr_button_connecting_17_dark = 2130837785;

			// aapt resource value: 0x7f02011a
			public const int ic_mr_button_connecting_17_light = 2130837786;

			// aapt resource value: 0x7f02011b
			public const int ic_mr_button_connecting_18_dark = 2130837787;

			// aapt resource value: 0x7f02011c
			public const int ic_mr_button_connecting_18_light = 2130837788;

			// aapt resource value: 0x7f02011d
			public const int ic_mr_button_connecting_19_dark = 2130837789;

			// aapt resource value: 0x7f02011e
			public const int ic_mr_button_connecting_19_light = 2130837790;

			// aapt resource value: 0x7f02011f
			public const int ic_mr_button_connecting_20_dark = 2130837791;

			// aapt resource value: 0x7f020120
			public const int ic_mr_button_connecting_20_light = 2130837792;

			// aapt resource value: 0x7f020121
			public const int ic_mr_button_connecting_21_dark = 2130837793;

			// aapt resource value: 0x7f020122
			public const int ic_mr_button_connecting_21_light = 2130837794;

			// aapt resource value: 0x7f020123
			public const int ic_mr_button_connecting_22_dark = 2130837795;

			// aapt resource value: 0x7f020124
			public const int ic_mr_button_connecting_22_light = 2130837796;

			// aapt resource value: 0x7f020125
			public const int ic_mr_button_connecting_23_dark = 2130837797;

			// aapt resource value: 0x7f020126
			public const int ic_mr_button_connecting_23_light = 2130837798;

			// aapt resource value: 0x7f020127
			public const int ic_mr_button_connecting_24_dark = 2130837799;

			// aapt resource value: 0x7f020128
			public const int ic_mr_button_connecting_24_light = 2130837800;

			// aapt resource value: 0x7f020129
			public const int ic_mr_button_connecting_25_dark = 2130837801;

			// aapt resource value: 0x7f02012a
			public const int ic_mr_button_connecting_25_light = 2130837802;

			// aapt resource value: 0x7f02012b
			public const int ic_mr_button_connecting_26_dark = 2130837803;

			// aapt resource value: 0x7f02012c
			public const int ic_mr_button_connecting_26_light = 2130837804;

			// aapt resource value: 0x7f02012d
			public const int ic_mr_button_connecting_27_dark = 2130837805;

			// aapt resource value: 0x7f02012e
			public const int ic_mr_button_connecting_27_light = 2130837806;

			// aapt resource value: 0x7f02012f
			public const int ic_mr_button_connecting_28_dark = 2130837807;

			// aapt resource value: 0x7f020130
			public const int ic_mr_button_connecting_28_light = 2130837808;

			// aapt resource value: 0x7f020131
			public const int ic_mr_button_connecting_29_dark = 2130837809;

			// aapt resource value: 0x7f020132
			public const int ic_mr_button_connecting_29_light = 2130837810;

			// aapt resource value: 0x7f020133
			public const int ic_mr_button_connecting_30_dark = 2130837811;

			// aapt resource value: 0x7f020134
			public const int ic_mr_button_connecting_30_light = 2130837812;

			// aapt resource value: 0x7f020135
			public const int ic_mr_button_disabled_dark = 2130837813;

			// aapt resource value: 0x7f020136
			public const int ic_mr_button_disabled_light = 2130837814;

			// aapt resource value: 0x7f020137
			public const int ic_mr_button_disconnected_dark = 2130837815;

			// aapt resource value: 0x7f020138
			public const int ic_mr_button_disconnected_light = 2130837816;

			// aapt resource value: 0x7f020139
			public const int ic_mr_button_grey = 2130837817;

			// aapt resource value: 0x7f02013a
			public const int ic_successstatus = 2130837818;

			// aapt resource value: 0x7f02013b
			public const int ic_vol_type_speaker_dark = 2130837819;

			// aapt resource value: 0x7f02013c
			public const int ic_vol_type_speaker_group_dark = 2130837820;

			// aapt resource value: 0x7f02013d
			public const int ic_vol_type_speaker_group_light = 2130837821;

			// aapt resource value: 0x7f02013e
			public const int ic_vol_type_speaker_light = 2130837822;

			// aapt resource value: 0x7f02013f
			public const int ic_vol_type_tv_dark = 2130837823;

			// aapt resource value: 0x7f020140
			public const int ic_vol_type_tv_light = 2130837824;

			// aapt resource value: 0x7f020141
			public const int icon = 2130837825;

			// aapt resource value: 0x7f020142
			public const int icon_abacus = 2130837826;

			// aapt resource value: 0x7f020143
			public const int icon_acorn = 2130837827;

			// aapt resource value: 0x7f020144
			public const int icon_add = 2130837828;

			// aapt resource value: 0x7f020145
			public const int icon_address_book = 2130837829;

			// aapt resource value: 0x7f020146
			public const int icon_airplay = 2130837830;

			// aapt resource value: 0x7f020147
			public const int icon_album = 2130837831;

			// aapt resource value: 0x7f020148
			public const int icon_alert = 2130837832;

			// aapt resource value: 0x7f020149
			public const int icon_alien = 2130837833;

			// aapt resource value: 0x7f02014a
			public const int icon_ampersand = 2130837834;

			// aapt resource value: 0x7f02014b
			public const int icon_anchor = 2130837835;

			// aapt resource value: 0x7f02014c
			public const int icon_antenna = 2130837836;

			// aapt resource value: 0x7f02014d
			public const int icon_apple = 2130837837;

			// aapt resource value: 0x7f02014e
			public const int icon_apron = 2130837838;

			// aapt resource value: 0x7f02014f
			public const int icon_arcade = 2130837839;

			// aapt resource value: 0x7f020150
			public const int icon_arrange = 2130837840;

			// aapt resource value: 0x7f020151
			public const int icon_arrange_fill = 2130837841;

			// aapt resource value: 0x7f020152
			public const int icon_arrange_stroke = 2130837842;

			// aapt resource value: 0x7f020153
			public const int icon_arrow_down = 2130837843;

			// aapt resource value: 0x7f020154
			public const int icon_arrow_down_alt = 2130837844;

			// aapt resource value: 0x7f020155
			public const int icon_arrow_left = 2130837845;

			// aapt resource value: 0x7f020156
			public const int icon_arrow_left_alt = 2130837846;

			// aapt resource value: 0x7f020157
			public const int icon_arrow_right = 2130837847;

			// aapt resource value: 0x7f020158
			public const int icon_arrow_right_alt = 2130837848;

			// aapt resource value: 0x7f020159
			public const int icon_arrow_up = 2130837849;

			// aapt resource value: 0x7f02015a
			public const int icon_arrow_up_alt = 2130837850;

			// aapt resource value: 0x7f02015b
			public const int icon_asterisk = 2130837851;

			// aapt resource value: 0x7f02015c
			public const int icon_asteroid = 2130837852;

			// aapt resource value: 0x7f02015d
			public const int icon_award_medal = 2130837853;

			// aapt resource value: 0x7f02015e
			public const int icon_award_ribbon = 2130837854;

			// aapt resource value: 0x7f02015f
			public const int icon_axe = 2130837855;

			// aapt resource value: 0x7f020160
			public const int icon_baby = 2130837856;

			// aapt resource value: 0x7f020161
			public const int icon_baby_bottle = 2130837857;

			// aapt resource value: 0x7f020162
			public const int icon_baby_newyear = 2130837858;

			// aapt resource value: 0x7f020163
			public const int icon_baby_swaddle = 2130837859;

			// aapt resource value: 0x7f020164
			public const int icon_backpack = 2130837860;

			// aapt resource value: 0x7f020165
			public const int icon_backup = 2130837861;

			// aapt resource value: 0x7f020166
			public const int icon_bacon = 2130837862;

			// aapt resource value: 0x7f020167
			public const int icon_badge_sheriff = 2130837863;

			// aapt resource value: 0x7f020168
			public const int icon_bag_dollar = 2130837864;

			// aapt resource value: 0x7f020169
			public const int icon_bag_euro = 2130837865;

			// aapt resource value: 0x7f02016a
			public const int icon_bag_paper = 2130837866;

			// aapt resource value: 0x7f02016b
			public const int icon_bag_pound = 2130837867;

			// aapt resource value: 0x7f02016c
			public const int icon_bag_shopping = 2130837868;

			// aapt resource value: 0x7f02016d
			public const int icon_bag_yen = 2130837869;

			// aapt resource value: 0x7f02016e
			public const int icon_balloons = 2130837870;

			// aapt resource value: 0x7f02016f
			public const int icon_bananas = 2130837871;

			// aapt resource value: 0x7f020170
			public const int icon_bandaid = 2130837872;

			// aapt resource value: 0x7f020171
			public const int icon_bar_graph = 2130837873;

			// aapt resource value: 0x7f020172
			public const int icon_bar_graph_alt = 2130837874;

			// aapt resource value: 0x7f020173
			public const int icon_barbell = 2130837875;

			// aapt resource value: 0x7f020174
			public const int icon_barn_silo = 2130837876;

			// aapt resource value: 0x7f020175
			public const int icon_barrel = 2130837877;

			// aapt resource value: 0x7f020176
			public const int icon_baseball = 2130837878;

			// aapt resource value: 0x7f020177
			public const int icon_baseball_bat = 2130837879;

			// aapt resource value: 0x7f020178
			public const int icon_basketball = 2130837880;

			// aapt resource value: 0x7f020179
			public const int icon_bathtub = 2130837881;

			// aapt resource value: 0x7f02017a
			public const int icon_bats = 2130837882;

			// aapt resource value: 0x7f02017b
			public const int icon_battery_charge = 2130837883;

			// aapt resource value: 0x7f02017c
			public const int icon_battery_empty = 2130837884;

			// aapt resource value: 0x7f02017d
			public const int icon_battery_full = 2130837885;

			// aapt resource value: 0x7f02017e
			public const int icon_battery_half = 2130837886;

			// aapt resource value: 0x7f02017f
			public const int icon_battle_axe = 2130837887;

			// aapt resource value: 0x7f020180
			public const int icon_beaker = 2130837888;

			// aapt resource value: 0x7f020181
			public const int icon_bear_head = 2130837889;

			// aapt resource value: 0x7f020182
			public const int icon_bed = 2130837890;

			// aapt resource value: 0x7f020183
			public const int icon_beer_bottle = 2130837891;

			// aapt resource value: 0x7f020184
			public const int icon_beer_bottles = 2130837892;

			// aapt resource value: 0x7f020185
			public const int icon_beer_cans = 2130837893;

			// aapt resource value: 0x7f020186
			public const int icon_beer_mug = 2130837894;

			// aapt resource value: 0x7f020187
			public const int icon_bell = 2130837895;

			// aapt resource value: 0x7f020188
			public const int icon_bells = 2130837896;

			// aapt resource value: 0x7f020189
			public const int icon_bicycle = 2130837897;

			// aapt resource value: 0x7f02018a
			public const int icon_big_gulp = 2130837898;

			// aapt resource value: 0x7f02018b
			public const int icon_bikini = 2130837899;

			// aapt resource value: 0x7f02018c
			public const int icon_binoculars = 2130837900;

			// aapt resource value: 0x7f02018d
			public const int icon_bird = 2130837901;

			// aapt resource value: 0x7f02018e
			public const int icon_bird_alt = 2130837902;

			// aapt resource value: 0x7f02018f
			public const int icon_bird_bath = 2130837903;

			// aapt resource value: 0x7f020190
			public const int icon_birdhouse = 2130837904;

			// aapt resource value: 0x7f020191
			public const int icon_birthday_cake = 2130837905;

			// aapt resource value: 0x7f020192
			public const int icon_blackboard = 2130837906;

			// aapt resource value: 0x7f020193
			public const int icon_blimp = 2130837907;

			// aapt resource value: 0x7f020194
			public const int icon_block = 2130837908;

			// aapt resource value: 0x7f020195
			public const int icon_boat = 2130837909;

			// aapt resource value: 0x7f020196
			public const int icon_bomb = 2130837910;

			// aapt resource value: 0x7f020197
			public const int icon_bone = 2130837911;

			// aapt resource value: 0x7f020198
			public const int icon_book_open = 2130837912;

			// aapt resource value: 0x7f020199
			public const int icon_books = 2130837913;

			// aapt resource value: 0x7f02019a
			public const int icon_books_pencil = 2130837914;

			// aapt resource value: 0x7f02019b
			public const int icon_boombox = 2130837915;

			// aapt resource value: 0x7f02019c
			public const int icon_boomerang = 2130837916;

			// aapt resource value: 0x7f02019d
			public const int icon_boot = 2130837917;

			// aapt resource value: 0x7f02019e
			public const int icon_bottle_opener = 2130837918;

			// aapt resource value: 0x7f02019f
			public const int icon_bow_arrow = 2130837919;

			// aapt resource value: 0x7f0201a0
			public const int icon_bowling_ball = 2130837920;

			// aapt resource value: 0x7f0201a1
			public const int icon_bowling_pins = 2130837921;

			// aapt resource value: 0x7f0201a2
			public const int icon_box = 2130837922;

			// aapt resource value: 0x7f0201a3
			public const int icon_box_action = 2130837923;

			// aapt resource value: 0x7f0201a4
			public const int icon_box_bankers = 2130837924;

			// aapt resource value: 0x7f0201a5
			public const int icon_box_check = 2130837925;

			// aapt resource value: 0x7f0201a6
			public const int icon_box_download = 2130837926;

			// aapt resource value: 0x7f0201a7
			public const int icon_box_edit = 2130837927;

			// aapt resource value: 0x7f0201a8
			public const int icon_box_expand = 2130837928;

			// aapt resource value: 0x7f0201a9
			public const int icon_box_upload = 2130837929;

			// aapt resource value: 0x7f0201aa
			public const int icon_brain = 2130837930;

			// aapt resource value: 0x7f0201ab
			public const int icon_bread_loaf = 2130837931;

			// aapt resource value: 0x7f0201ac
			public const int icon_brick_wall = 2130837932;

			// aapt resource value: 0x7f0201ad
			public const int icon_bridge_covered = 2130837933;

			// aapt resource value: 0x7f0201ae
			public const int icon_brightness = 2130837934;

			// aapt resource value: 0x7f0201af
			public const int icon_browser = 2130837935;

			// aapt resource value: 0x7f0201b0
			public const int icon_brush = 2130837936;

			// aapt resource value: 0x7f0201b1
			public const int icon_bubbles = 2130837937;

			// aapt resource value: 0x7f0201b2
			public const int icon_bug = 2130837938;

			// aapt resource value: 0x7f0201b3
			public const int icon_bullseye_arrow = 2130837939;

			// aapt resource value: 0x7f0201b4
			public const int icon_bunkbed = 2130837940;

			// aapt resource value: 0x7f0201b5
			public const int icon_burger = 2130837941;

			// aapt resource value: 0x7f0201b6
			public const int icon_bus = 2130837942;

			// aapt resource value: 0x7f0201b7
			public const int icon_butcher_knife = 2130837943;

			// aapt resource value: 0x7f0201b8
			public const int icon_butt = 2130837944;

			// aapt resource value: 0x7f0201b9
			public const int icon_butterfly = 2130837945;

			// aapt resource value: 0x7f0201ba
			public const int icon_button = 2130837946;

			// aapt resource value: 0x7f0201bb
			public const int icon_cactus = 2130837947;

			// aapt resource value: 0x7f0201bc
			public const int icon_calculator = 2130837948;

			// aapt resource value: 0x7f0201bd
			public const int icon_calendar = 2130837949;

			// aapt resource value: 0x7f0201be
			public const int icon_calendar_alt = 2130837950;

			// aapt resource value: 0x7f0201bf
			public const int icon_camera = 2130837951;

			// aapt resource value: 0x7f0201c0
			public const int icon_camera_alt = 2130837952;

			// aapt resource value: 0x7f0201c1
			public const int icon_campfire = 2130837953;

			// aapt resource value: 0x7f0201c2
			public const int icon_cancel = 2130837954;

			// aapt resource value: 0x7f0201c3
			public const int icon_candle = 2130837955;

			// aapt resource value: 0x7f0201c4
			public const int icon_candy_canes = 2130837956;

			// aapt resource value: 0x7f0201c5
			public const int icon_candybar = 2130837957;

			// aapt resource value: 0x7f0201c6
			public const int icon_capsules = 2130837958;

			// aapt resource value: 0x7f0201c7
			public const int icon_car = 2130837959;

			// aapt resource value: 0x7f0201c8
			public const int icon_car_battery = 2130837960;

			// aapt resource value: 0x7f0201c9
			public const int icon_car_ferry = 2130837961;

			// aapt resource value: 0x7f0201ca
			public const int icon_car_mechanic = 2130837962;

			// aapt resource value: 0x7f0201cb
			public const int icon_card_club = 2130837963;

			// aapt resource value: 0x7f0201cc
			public const int icon_card_diamond = 2130837964;

			// aapt resource value: 0x7f0201cd
			public const int icon_card_heart = 2130837965;

			// aapt resource value: 0x7f0201ce
			public const int icon_card_spade = 2130837966;

			// aapt resource value: 0x7f0201cf
			public const int icon_carrot = 2130837967;

			// aapt resource value: 0x7f0201d0
			public const int icon_cash = 2130837968;

			// aapt resource value: 0x7f0201d1
			public const int icon_cash_euro = 2130837969;

			// aapt resource value: 0x7f0201d2
			public const int icon_cash_pound = 2130837970;

			// aapt resource value: 0x7f0201d3
			public const int icon_cash_register = 2130837971;

			// aapt resource value: 0x7f0201d4
			public const int icon_cash_yen = 2130837972;

			// aapt resource value: 0x7f0201d5
			public const int icon_castle_turret = 2130837973;

			// aapt resource value: 0x7f0201d6
			public const int icon_cat = 2130837974;

			// aapt resource value: 0x7f0201d7
			public const int icon_cat_head = 2130837975;

			// aapt resource value: 0x7f0201d8
			public const int icon_cat_sitting = 2130837976;

			// aapt resource value: 0x7f0201d9
			public const int icon_cctv_camera = 2130837977;

			// aapt resource value: 0x7f0201da
			public const int icon_censored = 2130837978;

			// aapt resource value: 0x7f0201db
			public const int icon_chain_link = 2130837979;

			// aapt resource value: 0x7f0201dc
			public const int icon_chair = 2130837980;

			// aapt resource value: 0x7f0201dd
			public const int icon_chair_comfy = 2130837981;

			// aapt resource value: 0x7f0201de
			public const int icon_champagne_flutes = 2130837982;

			// aapt resource value: 0x7f0201df
			public const int icon_check_dollar = 2130837983;

			// aapt resource value: 0x7f0201e0
			public const int icon_check_euro = 2130837984;

			// aapt resource value: 0x7f0201e1
			public const int icon_check_money = 2130837985;

			// aapt resource value: 0x7f0201e2
			public const int icon_check_pound = 2130837986;

			// aapt resource value: 0x7f0201e3
			public const int icon_check_yen = 2130837987;

			// aapt resource value: 0x7f0201e4
			public const int icon_cheese = 2130837988;

			// aapt resource value: 0x7f0201e5
			public const int icon_chef_hat = 2130837989;

			// aapt resource value: 0x7f0201e6
			public const int icon_chess_knight = 2130837990;

			// aapt resource value: 0x7f0201e7
			public const int icon_chest = 2130837991;

			// aapt resource value: 0x7f0201e8
			public const int icon_chicken_leg = 2130837992;

			// aapt resource value: 0x7f0201e9
			public const int icon_chili_pepper = 2130837993;

			// aapt resource value: 0x7f0201ea
			public const int icon_chocolate_chips = 2130837994;

			// aapt resource value: 0x7f0201eb
			public const int icon_chopsticks = 2130837995;

			// aapt resource value: 0x7f0201ec
			public const int icon_cigar = 2130837996;

			// aapt resource value: 0x7f0201ed
			public const int icon_citrus_wedge = 2130837997;

			// aapt resource value: 0x7f0201ee
			public const int icon_city = 2130837998;

			// aapt resource value: 0x7f0201ef
			public const int icon_classic_mac = 2130837999;

			// aapt resource value: 0x7f0201f0
			public const int icon_clipboard_pencil = 2130838000;

			// aapt resource value: 0x7f0201f1
			public const int icon_clock = 2130838001;

			// aapt resource value: 0x7f0201f2
			public const int icon_clock_alarm = 2130838002;

			// aapt resource value: 0x7f0201f3
			public const int icon_clock_alt = 2130838003;

			// aapt resource value: 0x7f0201f4
			public const int icon_clock_vintage = 2130838004;

			// aapt resource value: 0x7f0201f5
			public const int icon_clothes_hanger = 2130838005;

			// aapt resource value: 0x7f0201f6
			public const int icon_cloud_download = 2130838006;

			// aapt resource value: 0x7f0201f7
			public const int icon_cloud_upload = 2130838007;

			// aapt resource value: 0x7f0201f8
			public const int icon_clown = 2130838008;

			// aapt resource value: 0x7f0201f9
			public const int icon_code = 2130838009;

			// aapt resource value: 0x7f0201fa
			public const int icon_coffee_cup = 2130838010;

			// aapt resource value: 0x7f0201fb
			public const int icon_coffee_mug = 2130838011;

			// aapt resource value: 0x7f0201fc
			public const int icon_coffee_pot = 2130838012;

			// aapt resource value: 0x7f0201fd
			public const int icon_coffee_togo = 2130838013;

			// aapt resource value: 0x7f0201fe
			public const int icon_coin_dollar = 2130838014;

			// aapt resource value: 0x7f0201ff
			public const int icon_coin_euro = 2130838015;

			// aapt resource value: 0x7f020200
			public const int icon_coin_pound = 2130838016;

			// aapt resource value: 0x7f020201
			public const int icon_coin_yen = 2130838017;

			// aapt resource value: 0x7f020202
			public const int icon_coins = 2130838018;

			// aapt resource value: 0x7f020203
			public const int icon_comb = 2130838019;

			// aapt resource value: 0x7f020204
			public const int icon_compact_disc = 2130838020;

			// aapt resource value: 0x7f020205
			public const int icon_compass = 2130838021;

			// aapt resource value: 0x7f020206
			public const int icon_computer_monitor = 2130838022;

			// aapt resource value: 0x7f020207
			public const int icon_condiments = 2130838023;

			// aapt resource value: 0x7f020208
			public const int icon_connect = 2130838024;

			// aapt resource value: 0x7f020209
			public const int icon_contact_cards = 2130838025;

			// aapt resource value: 0x7f02020a
			public const int icon_contract = 2130838026;

			// aapt resource value: 0x7f02020b
			public const int icon_contract_alt = 2130838027;

			// aapt resource value: 0x7f02020c
			public const int icon_cookie = 2130838028;

			// aapt resource value: 0x7f02020d
			public const int icon_cowbell = 2130838029;

			// aapt resource value: 0x7f02020e
			public const int icon_crate = 2130838030;

			// aapt resource value: 0x7f02020f
			public const int icon_crate_download = 2130838031;

			// aapt resource value: 0x7f020210
			public const int icon_crate_upload = 2130838032;

			// aapt resource value: 0x7f020211
			public const int icon_crayons = 2130838033;

			// aapt resource value: 0x7f020212
			public const int icon_credit_card = 2130838034;

			// aapt resource value: 0x7f020213
			public const int icon_crochet_hooks = 2130838035;

			// aapt resource value: 0x7f020214
			public const int icon_crop = 2130838036;

			// aapt resource value: 0x7f020215
			public const int icon_cross = 2130838037;

			// aapt resource value: 0x7f020216
			public const int icon_cross_case = 2130838038;

			// aapt resource value: 0x7f020217
			public const int icon_cross_circle = 2130838039;

			// aapt resource value: 0x7f020218
			public const int icon_crown = 2130838040;

			// aapt resource value: 0x7f020219
			public const int icon_crystal_ball = 2130838041;

			// aapt resource value: 0x7f02021a
			public const int icon_cupcake = 2130838042;

			// aapt resource value: 0x7f02021b
			public const int icon_cut_paste = 2130838043;

			// aapt resource value: 0x7f02021c
			public const int icon_dashboard = 2130838044;

			// aapt resource value: 0x7f02021d
			public const int icon_database = 2130838045;

			// aapt resource value: 0x7f02021e
			public const int icon_database_add = 2130838046;

			// aapt resource value: 0x7f02021f
			public const int icon_database_alt = 2130838047;

			// aapt resource value: 0x7f020220
			public const int icon_delete = 2130838048;

			// aapt resource value: 0x7f020221
			public const int icon_demo = 2130838049;

			// aapt resource value: 0x7f020222
			public const int icon_desk = 2130838050;

			// aapt resource value: 0x7f020223
			public const int icon_desk_lamp = 2130838051;

			// aapt resource value: 0x7f020224
			public const int icon_diamond = 2130838052;

			// aapt resource value: 0x7f020225
			public const int icon_diaper = 2130838053;

			// aapt resource value: 0x7f020226
			public const int icon_dice_five = 2130838054;

			// aapt resource value: 0x7f020227
			public const int icon_dice_four = 2130838055;

			// aapt resource value: 0x7f020228
			public const int icon_dice_hanging = 2130838056;

			// aapt resource value: 0x7f020229
			public const int icon_dice_one = 2130838057;

			// aapt resource value: 0x7f02022a
			public const int icon_dice_six = 2130838058;

			// aapt resource value: 0x7f02022b
			public const int icon_dice_three = 2130838059;

			// aapt resource value: 0x7f02022c
			public const int icon_dice_two = 2130838060;

			// aapt resource value: 0x7f02022d
			public const int icon_dining = 2130838061;

			// aapt resource value: 0x7f02022e
			public const int icon_discs = 2130838062;

			// aapt resource value: 0x7f02022f
			public const int icon_display_chart = 2130838063;

			// aapt resource value: 0x7f020230
			public const int icon_display_chart_down = 2130838064;

			// aapt resource value: 0x7f020231
			public const int icon_display_chart_up = 2130838065;

			// aapt resource value: 0x7f020232
			public const int icon_dna = 2130838066;

			// aapt resource value: 0x7f020233
			public const int icon_document = 2130838067;

			// aapt resource value: 0x7f020234
			public const int icon_document_add = 2130838068;

			// aapt resource value: 0x7f020235
			public const int icon_document_cancel = 2130838069;

			// aapt resource value: 0x7f020236
			public const int icon_document_magnify = 2130838070;

			// aapt resource value: 0x7f020237
			public const int icon_document_official = 2130838071;

			// aapt resource value: 0x7f020238
			public const int icon_document_subtract = 2130838072;

			// aapt resource value: 0x7f020239
			public const int icon_dog = 2130838073;

			// aapt resource value: 0x7f02023a
			public const int icon_dog_head = 2130838074;

			// aapt resource value: 0x7f02023b
			public const int icon_dogfood = 2130838075;

			// aapt resource value: 0x7f02023c
			public const int icon_dogtags = 2130838076;

			// aapt resource value: 0x7f02023d
			public const int icon_donut = 2130838077;

			// aapt resource value: 0x7f02023e
			public const int icon_donuts = 2130838078;

			// aapt resource value: 0x7f02023f
			public const int icon_door_open = 2130838079;

			// aapt resource value: 0x7f020240
			public const int icon_dress = 2130838080;

			// aapt resource value: 0x7f020241
			public const int icon_dress_shirt = 2130838081;

			// aapt resource value: 0x7f020242
			public const int icon_dresser = 2130838082;

			// aapt resource value: 0x7f020243
			public const int icon_drum = 2130838083;

			// aapt resource value: 0x7f020244
			public const int icon_dryer = 2130838084;

			// aapt resource value: 0x7f020245
			public const int icon_duct_tape = 2130838085;

			// aapt resource value: 0x7f020246
			public const int icon_dynamite = 2130838086;

			// aapt resource value: 0x7f020247
			public const int icon_earth = 2130838087;

			// aapt resource value: 0x7f020248
			public const int icon_easel = 2130838088;

			// aapt resource value: 0x7f020249
			public const int icon_easel_flower = 2130838089;

			// aapt resource value: 0x7f02024a
			public const int icon_easel_mountain = 2130838090;

			// aapt resource value: 0x7f02024b
			public const int icon_easel_person = 2130838091;

			// aapt resource value: 0x7f02024c
			public const int icon_easter_egg = 2130838092;

			// aapt resource value: 0x7f02024d
			public const int icon_egg_fried = 2130838093;

			// aapt resource value: 0x7f02024e
			public const int icon_eightball = 2130838094;

			// aapt resource value: 0x7f02024f
			public const int icon_eject = 2130838095;

			// aapt resource value: 0x7f020250
			public const int icon_elephant = 2130838096;

			// aapt resource value: 0x7f020251
			public const int icon_elevator = 2130838097;

			// aapt resource value: 0x7f020252
			public const int icon_elf = 2130838098;

			// aapt resource value: 0x7f020253
			public const int icon_email = 2130838099;

			// aapt resource value: 0x7f020254
			public const int icon_email_download = 2130838100;

			// aapt resource value: 0x7f020255
			public const int icon_email_send = 2130838101;

			// aapt resource value: 0x7f020256
			public const int icon_equality = 2130838102;

			// aapt resource value: 0x7f020257
			public const int icon_escalator = 2130838103;

			// aapt resource value: 0x7f020258
			public const int icon_expand = 2130838104;

			// aapt resource value: 0x7f020259
			public const int icon_expand_alt = 2130838105;

			// aapt resource value: 0x7f02025a
			public const int icon_eye_dropper = 2130838106;

			// aapt resource value: 0x7f02025b
			public const int icon_fabric = 2130838107;

			// aapt resource value: 0x7f02025c
			public const int icon_face_happy = 2130838108;

			// aapt resource value: 0x7f02025d
			public const int icon_factory = 2130838109;

			// aapt resource value: 0x7f02025e
			public const int icon_fan = 2130838110;

			// aapt resource value: 0x7f02025f
			public const int icon_fastforward = 2130838111;

			// aapt resource value: 0x7f020260
			public const int icon_faucet = 2130838112;

			// aapt resource value: 0x7f020261
			public const int icon_fax = 2130838113;

			// aapt resource value: 0x7f020262
			public const int icon_feather = 2130838114;

			// aapt resource value: 0x7f020263
			public const int icon_fence = 2130838115;

			// aapt resource value: 0x7f020264
			public const int icon_fence_chainlink = 2130838116;

			// aapt resource value: 0x7f020265
			public const int icon_fencing = 2130838117;

			// aapt resource value: 0x7f020266
			public const int icon_file_cabinet = 2130838118;

			// aapt resource value: 0x7f020267
			public const int icon_film_clapper = 2130838119;

			// aapt resource value: 0x7f020268
			public const int icon_film_play = 2130838120;

			// aapt resource value: 0x7f020269
			public const int icon_film_reel = 2130838121;

			// aapt resource value: 0x7f02026a
			public const int icon_film_roll = 2130838122;

			// aapt resource value: 0x7f02026b
			public const int icon_film_strip = 2130838123;

			// aapt resource value: 0x7f02026c
			public const int icon_filter = 2130838124;

			// aapt resource value: 0x7f02026d
			public const int icon_filter_alt = 2130838125;

			// aapt resource value: 0x7f02026e
			public const int icon_fingers_crossed = 2130838126;

			// aapt resource value: 0x7f02026f
			public const int icon_fire = 2130838127;

			// aapt resource value: 0x7f020270
			public const int icon_fire_extinguisher = 2130838128;

			// aapt resource value: 0x7f020271
			public const int icon_fireplace = 2130838129;

			// aapt resource value: 0x7f020272
			public const int icon_fireworks = 2130838130;

			// aapt resource value: 0x7f020273
			public const int icon_fish = 2130838131;

			// aapt resource value: 0x7f020274
			public const int icon_fish_bowl = 2130838132;

			// aapt resource value: 0x7f020275
			public const int icon_fishbones = 2130838133;

			// aapt resource value: 0x7f020276
			public const int icon_flag = 2130838134;

			// aapt resource value: 0x7f020277
			public const int icon_flag_american = 2130838135;

			// aapt resource value: 0x7f020278
			public const int icon_flashlight = 2130838136;

			// aapt resource value: 0x7f020279
			public const int icon_flip_horizontal = 2130838137;

			// aapt resource value: 0x7f02027a
			public const int icon_flip_vertical = 2130838138;

			// aapt resource value: 0x7f02027b
			public const int icon_floppy_disk = 2130838139;

			// aapt resource value: 0x7f02027c
			public const int icon_flow_chart = 2130838140;

			// aapt resource value: 0x7f02027d
			public const int icon_flower = 2130838141;

			// aapt resource value: 0x7f02027e
			public const int icon_flower_bouquet = 2130838142;

			// aapt resource value: 0x7f02027f
			public const int icon_flower_pot = 2130838143;

			// aapt resource value: 0x7f020280
			public const int icon_flux_capacitor = 2130838144;

			// aapt resource value: 0x7f020281
			public const int icon_fly = 2130838145;

			// aapt resource value: 0x7f020282
			public const int icon_folder = 2130838146;

			// aapt resource value: 0x7f020283
			public const int icon_folder_add = 2130838147;

			// aapt resource value: 0x7f020284
			public const int icon_folder_cancel = 2130838148;

			// aapt resource value: 0x7f020285
			public const int icon_folder_download = 2130838149;

			// aapt resource value: 0x7f020286
			public const int icon_folder_subtract = 2130838150;

			// aapt resource value: 0x7f020287
			public const int icon_folder_upload = 2130838151;

			// aapt resource value: 0x7f020288
			public const int icon_foosball = 2130838152;

			// aapt resource value: 0x7f020289
			public const int icon_football = 2130838153;

			// aapt resource value: 0x7f02028a
			public const int icon_football_helmet = 2130838154;

			// aapt resource value: 0x7f02028b
			public const int icon_footprints = 2130838155;

			// aapt resource value: 0x7f02028c
			public const int icon_footsteps = 2130838156;

			// aapt resource value: 0x7f02028d
			public const int icon_frame = 2130838157;

			// aapt resource value: 0x7f02028e
			public const int icon_frame_fancy = 2130838158;

			// aapt resource value: 0x7f02028f
			public const int icon_frame_fancy_flower = 2130838159;

			// aapt resource value: 0x7f020290
			public const int icon_frame_fancy_person = 2130838160;

			// aapt resource value: 0x7f020291
			public const int icon_frame_flower = 2130838161;

			// aapt resource value: 0x7f020292
			public const int icon_frame_heart = 2130838162;

			// aapt resource value: 0x7f020293
			public const int icon_frame_people = 2130838163;

			// aapt resource value: 0x7f020294
			public const int icon_frame_person = 2130838164;

			// aapt resource value: 0x7f020295
			public const int icon_frame_question = 2130838165;

			// aapt resource value: 0x7f020296
			public const int icon_frame_star = 2130838166;

			// aapt resource value: 0x7f020297
			public const int icon_frame_tree = 2130838167;

			// aapt resource value: 0x7f020298
			public const int icon_frame_utensils = 2130838168;

			// aapt resource value: 0x7f020299
			public const int icon_frankenstein = 2130838169;

			// aapt resource value: 0x7f02029a
			public const int icon_french_fries = 2130838170;

			// aapt resource value: 0x7f02029b
			public const int icon_french_press = 2130838171;

			// aapt resource value: 0x7f02029c
			public const int icon_frown = 2130838172;

			// aapt resource value: 0x7f02029d
			public const int icon_fx_effects = 2130838173;

			// aapt resource value: 0x7f02029e
			public const int icon_game_cartridge = 2130838174;

			// aapt resource value: 0x7f02029f
			public const int icon_game_controller = 2130838175;

			// aapt resource value: 0x7f0202a0
			public const int icon_gameboy = 2130838176;

			// aapt resource value: 0x7f0202a1
			public const int icon_gas_can = 2130838177;

			// aapt resource value: 0x7f0202a2
			public const int icon_gas_station = 2130838178;

			// aapt resource value: 0x7f0202a3
			public const int icon_gavel = 2130838179;

			// aapt resource value: 0x7f0202a4
			public const int icon_gear = 2130838180;

			// aapt resource value: 0x7f0202a5
			public const int icon_genius = 2130838181;

			// aapt resource value: 0x7f0202a6
			public const int icon_ghost = 2130838182;

			// aapt resource value: 0x7f0202a7
			public const int icon_gift_present = 2130838183;

			// aapt resource value: 0x7f0202a8
			public const int icon_gingerbread_man = 2130838184;

			// aapt resource value: 0x7f0202a9
			public const int icon_glass_cup = 2130838185;

			// aapt resource value: 0x7f0202aa
			public const int icon_glasses = 2130838186;

			// aapt resource value: 0x7f0202ab
			public const int icon_globe = 2130838187;

			// aapt resource value: 0x7f0202ac
			public const int icon_globe_stand = 2130838188;

			// aapt resource value: 0x7f0202ad
			public const int icon_golf = 2130838189;

			// aapt resource value: 0x7f0202ae
			public const int icon_golf_hole = 2130838190;

			// aapt resource value: 0x7f0202af
			public const int icon_graduation_cap = 2130838191;

			// aapt resource value: 0x7f0202b0
			public const int icon_grapes = 2130838192;

			// aapt resource value: 0x7f0202b1
			public const int icon_grid = 2130838193;

			// aapt resource value: 0x7f0202b2
			public const int icon_grid_block = 2130838194;

			// aapt resource value: 0x7f0202b3
			public const int icon_grid_block_alt = 2130838195;

			// aapt resource value: 0x7f0202b4
			public const int icon_grill = 2130838196;

			// aapt resource value: 0x7f0202b5
			public const int icon_grill_utensils = 2130838197;

			// aapt resource value: 0x7f0202b6
			public const int icon_growler = 2130838198;

			// aapt resource value: 0x7f0202b7
			public const int icon_guillotine = 2130838199;

			// aapt resource value: 0x7f0202b8
			public const int icon_guitar = 2130838200;

			// aapt resource value: 0x7f0202b9
			public const int icon_gym = 2130838201;

			// aapt resource value: 0x7f0202ba
			public const int icon_hair_dryer = 2130838202;

			// aapt resource value: 0x7f0202bb
			public const int icon_hammer = 2130838203;

			// aapt resource value: 0x7f0202bc
			public const int icon_hammer_screwdriver = 2130838204;

			// aapt resource value: 0x7f0202bd
			public const int icon_hand = 2130838205;

			// aapt resource value: 0x7f0202be
			public const int icon_happy_sun = 2130838206;

			// aapt resource value: 0x7f0202bf
			public const int icon_hard_disk = 2130838207;

			// aapt resource value: 0x7f0202c0
			public const int icon_hard_disk_download = 2130838208;

			// aapt resource value: 0x7f0202c1
			public const int icon_hard_disk_network = 2130838209;

			// aapt resource value: 0x7f0202c2
			public const int icon_hat_mustache = 2130838210;

			// aapt resource value: 0x7f0202c3
			public const int icon_hat_stovepipe = 2130838211;

			// aapt resource value: 0x7f0202c4
			public const int icon_headphones = 2130838212;

			// aapt resource value: 0x7f0202c5
			public const int icon_headset = 2130838213;

			// aapt resource value: 0x7f0202c6
			public const int icon_heart = 2130838214;

			// aapt resource value: 0x7f0202c7
			public const int icon_heart_add = 2130838215;

			// aapt resource value: 0x7f0202c8
			public const int icon_heart_arrow = 2130838216;

			// aapt resource value: 0x7f0202c9
			public const int icon_heart_cancel = 2130838217;

			// aapt resource value: 0x7f0202ca
			public const int icon_helm = 2130838218;

			// aapt resource value: 0x7f0202cb
			public const int icon_hiker = 2130838219;

			// aapt resource value: 0x7f0202cc
			public const int icon_hockey_mask = 2130838220;

			// aapt resource value: 0x7f0202cd
			public const int icon_hockey_sticks = 2130838221;

			// aapt resource value: 0x7f0202ce
			public const int icon_holly = 2130838222;

			// aapt resource value: 0x7f0202cf
			public const int icon_home = 2130838223;

			// aapt resource value: 0x7f0202d0
			public const int icon_home_alt = 2130838224;

			// aapt resource value: 0x7f0202d1
			public const int icon_hook = 2130838225;

			// aapt resource value: 0x7f0202d2
			public const int icon_hotdog_bun = 2130838226;

			// aapt resource value: 0x7f0202d3
			public const int icon_hottub = 2130838227;

			// aapt resource value: 0x7f0202d4
			public const int icon_hourglass = 2130838228;

			// aapt resource value: 0x7f0202d5
			public const int icon_ice_skate = 2130838229;

			// aapt resource value: 0x7f0202d6
			public const int icon_icecream_cones = 2130838230;

			// aapt resource value: 0x7f0202d7
			public const int icon_identification = 2130838231;

			// aapt resource value: 0x7f0202d8
			public const int icon_inbox = 2130838232;

			// aapt resource value: 0x7f0202d9
			public const int icon_inbox_download = 2130838233;

			// aapt resource value: 0x7f0202da
			public const int icon_inbox_unified = 2130838234;

			// aapt resource value: 0x7f0202db
			public const int icon_inbox_upload = 2130838235;

			// aapt resource value: 0x7f0202dc
			public const int icon_info = 2130838236;

			// aapt resource value: 0x7f0202dd
			public const int icon_inkwell = 2130838237;

			// aapt resource value: 0x7f0202de
			public const int icon_insert_book = 2130838238;

			// aapt resource value: 0x7f0202df
			public const int icon_inuksuk = 2130838239;

			// aapt resource value: 0x7f0202e0
			public const int icon_ipad = 2130838240;

			// aapt resource value: 0x7f0202e1
			public const int icon_iphone = 2130838241;

			// aapt resource value: 0x7f0202e2
			public const int icon_iphone_brush = 2130838242;

			// aapt resource value: 0x7f0202e3
			public const int icon_iphone_pencil = 2130838243;

			// aapt resource value: 0x7f0202e4
			public const int icon_iphone_screwdriver = 2130838244;

			// aapt resource value: 0x7f0202e5
			public const int icon_iron = 2130838245;

			// aapt resource value: 0x7f0202e6
			public const int icon_itunes = 2130838246;

			// aapt resource value: 0x7f0202e7
			public const int icon_jack_o_lantern = 2130838247;

			// aapt resource value: 0x7f0202e8
			public const int icon_jeep = 2130838248;

			// aapt resource value: 0x7f0202e9
			public const int icon_journal = 2130838249;

			// aapt resource value: 0x7f0202ea
			public const int icon_joystick = 2130838250;

			// aapt resource value: 0x7f0202eb
			public const int icon_justice_scales = 2130838251;

			// aapt resource value: 0x7f0202ec
			public const int icon_kayak = 2130838252;

			// aapt resource value: 0x7f0202ed
			public const int icon_kettle = 2130838253;

			// aapt resource value: 0x7f0202ee
			public const int icon_key = 2130838254;

			// aapt resource value: 0x7f0202ef
			public const int icon_key_car = 2130838255;

			// aapt resource value: 0x7f0202f0
			public const int icon_keyboard_down = 2130838256;

			// aapt resource value: 0x7f0202f1
			public const int icon_keyboard_up = 2130838257;

			// aapt resource value: 0x7f0202f2
			public const int icon_keychain = 2130838258;

			// aapt resource value: 0x7f0202f3
			public const int icon_keypad = 2130838259;

			// aapt resource value: 0x7f0202f4
			public const int icon_kids = 2130838260;

			// aapt resource value: 0x7f0202f5
			public const int icon_kite = 2130838261;

			// aapt resource value: 0x7f0202f6
			public const int icon_knitting_needles = 2130838262;

			// aapt resource value: 0x7f0202f7
			public const int icon_ladder = 2130838263;

			// aapt resource value: 0x7f0202f8
			public const int icon_lady_classy = 2130838264;

			// aapt resource value: 0x7f0202f9
			public const int icon_lamp = 2130838265;

			// aapt resource value: 0x7f0202fa
			public const int icon_lantern = 2130838266;

			// aapt resource value: 0x7f0202fb
			public const int icon_laptop = 2130838267;

			// aapt resource value: 0x7f0202fc
			public const int icon_leaf = 2130838268;

			// aapt resource value: 0x7f0202fd
			public const int icon_ledger = 2130838269;

			// aapt resource value: 0x7f0202fe
			public const int icon_ledger_dollar = 2130838270;

			// aapt resource value: 0x7f0202ff
			public const int icon_ledger_euro = 2130838271;

			// aapt resource value: 0x7f020300
			public const int icon_ledger_money = 2130838272;

			// aapt resource value: 0x7f020301
			public const int icon_ledger_pound = 2130838273;

			// aapt resource value: 0x7f020302
			public const int icon_ledger_yen = 2130838274;

			// aapt resource value: 0x7f020303
			public const int icon_lego_brick = 2130838275;

			// aapt resource value: 0x7f020304
			public const int icon_lemonade = 2130838276;

			// aapt resource value: 0x7f020305
			public const int icon_letter = 2130838277;

			// aapt resource value: 0x7f020306
			public const int icon_letter_blocks = 2130838278;

			// aapt resource value: 0x7f020307
			public const int icon_life_ring = 2130838279;

			// aapt resource value: 0x7f020308
			public const int icon_lightbox = 2130838280;

			// aapt resource value: 0x7f020309
			public const int icon_lightbulb = 2130838281;

			// aapt resource value: 0x7f02030a
			public const int icon_lightbulb_compact = 2130838282;

			// aapt resource value: 0x7f02030b
			public const int icon_lighter = 2130838283;

			// aapt resource value: 0x7f02030c
			public const int icon_lightning = 2130838284;

			// aapt resource value: 0x7f02030d
			public const int icon_line_graph = 2130838285;

			// aapt resource value: 0x7f02030e
			public const int icon_lion = 2130838286;

			// aapt resource value: 0x7f02030f
			public const int icon_list = 2130838287;

			// aapt resource value: 0x7f020310
			public const int icon_list_alt = 2130838288;

			// aapt resource value: 0x7f020311
			public const int icon_lock = 2130838289;

			// aapt resource value: 0x7f020312
			public const int icon_lodging = 2130838290;

			// aapt resource value: 0x7f020313
			public const int icon_log = 2130838291;

			// aapt resource value: 0x7f020314
			public const int icon_lollypops = 2130838292;

			// aapt resource value: 0x7f020315
			public const int icon_lunchbox = 2130838293;

			// aapt resource value: 0x7f020316
			public const int icon_machete = 2130838294;

			// aapt resource value: 0x7f020317
			public const int icon_magic_wand = 2130838295;

			// aapt resource value: 0x7f020318
			public const int icon_magnet = 2130838296;

			// aapt resource value: 0x7f020319
			public const int icon_mailbox = 2130838297;

			// aapt resource value: 0x7f02031a
			public const int icon_man_woman = 2130838298;

			// aapt resource value: 0x7f02031b
			public const int icon_map = 2130838299;

			// aapt resource value: 0x7f02031c
			public const int icon_map_marker = 2130838300;

			// aapt resource value: 0x7f02031d
			public const int icon_maple_leaf = 2130838301;

			// aapt resource value: 0x7f02031e
			public const int icon_margarita = 2130838302;

			// aapt resource value: 0x7f02031f
			public const int icon_martini_glass = 2130838303;

			// aapt resource value: 0x7f020320
			public const int icon_medicine = 2130838304;

			// aapt resource value: 0x7f020321
			public const int icon_meeting_table = 2130838305;

			// aapt resource value: 0x7f020322
			public const int icon_megaphone = 2130838306;

			// aapt resource value: 0x7f020323
			public const int icon_men = 2130838307;

			// aapt resource value: 0x7f020324
			public const int icon_menorah = 2130838308;

			// aapt resource value: 0x7f020325
			public const int icon_menu = 2130838309;

			// aapt resource value: 0x7f020326
			public const int icon_mic = 2130838310;

			// aapt resource value: 0x7f020327
			public const int icon_microscope = 2130838311;

			// aapt resource value: 0x7f020328
			public const int icon_milk = 2130838312;

			// aapt resource value: 0x7f020329
			public const int icon_mittens = 2130838313;

			// aapt resource value: 0x7f02032a
			public const int icon_mixer = 2130838314;

			// aapt resource value: 0x7f02032b
			public const int icon_money_bag = 2130838315;

			// aapt resource value: 0x7f02032c
			public const int icon_monk = 2130838316;

			// aapt resource value: 0x7f02032d
			public const int icon_moon = 2130838317;

			// aapt resource value: 0x7f02032e
			public const int icon_moon_first_quarter = 2130838318;

			// aapt resource value: 0x7f02032f
			public const int icon_moon_full = 2130838319;

			// aapt resource value: 0x7f020330
			public const int icon_moon_last_quarter = 2130838320;

			// aapt resource value: 0x7f020331
			public const int icon_moon_new = 2130838321;

			// aapt resource value: 0x7f020332
			public const int icon_moon_waning_crescent = 2130838322;

			// aapt resource value: 0x7f020333
			public const int icon_moon_waning_gibbous = 2130838323;

			// aapt resource value: 0x7f020334
			public const int icon_moon_waxing_crescent = 2130838324;

			// aapt resource value: 0x7f020335
			public const int icon_moon_waxing_gibbous = 2130838325;

			// aapt resource value: 0x7f020336
			public const int icon_motorcycle = 2130838326;

			// aapt resource value: 0x7f020337
			public const int icon_movie_camera = 2130838327;

			// aapt resource value: 0x7f020338
			public const int icon_museum_pillars = 2130838328;

			// aapt resource value: 0x7f020339
			public const int icon_mushroom = 2130838329;

			// aapt resource value: 0x7f02033a
			public const int icon_music = 2130838330;

			// aapt resource value: 0x7f02033b
			public const int icon_music_home = 2130838331;

			// aapt resource value: 0x7f02033c
			public const int icon_nachos = 2130838332;

			// aapt resource value: 0x7f02033d
			public const int icon_necklace = 2130838333;

			// aapt resource value: 0x7f02033e
			public const int icon_necktie = 2130838334;

			// aapt resource value: 0x7f02033f
			public const int icon_nest = 2130838335;

			// aapt resource value: 0x7f020340
			public const int icon_nest_chick = 2130838336;

			// aapt resource value: 0x7f020341
			public const int icon_nest_chicks = 2130838337;

			// aapt resource value: 0x7f020342
			public const int icon_newspaper = 2130838338;

			// aapt resource value: 0x7f020343
			public const int icon_no_entry = 2130838339;

			// aapt resource value: 0x7f020344
			public const int icon_no_flash = 2130838340;

			// aapt resource value: 0x7f020345
			public const int icon_no_smoking = 2130838341;

			// aapt resource value: 0x7f020346
			public const int icon_note_paper = 2130838342;

			// aapt resource value: 0x7f020347
			public const int icon_note_paper_alt = 2130838343;

			// aapt resource value: 0x7f020348
			public const int icon_notice = 2130838344;

			// aapt resource value: 0x7f020349
			public const int icon_nuts_bolts = 2130838345;

			// aapt resource value: 0x7f02034a
			public const int icon_ornaments = 2130838346;

			// aapt resource value: 0x7f02034b
			public const int icon_outlet = 2130838347;

			// aapt resource value: 0x7f02034c
			public const int icon_oven_stove = 2130838348;

			// aapt resource value: 0x7f02034d
			public const int icon_owl = 2130838349;

			// aapt resource value: 0x7f02034e
			public const int icon_paddles = 2130838350;

			// aapt resource value: 0x7f02034f
			public const int icon_paint_can = 2130838351;

			// aapt resource value: 0x7f020350
			public const int icon_paint_roller = 2130838352;

			// aapt resource value: 0x7f020351
			public const int icon_paintbrush_palette = 2130838353;

			// aapt resource value: 0x7f020352
			public const int icon_paintbrush_pencil = 2130838354;

			// aapt resource value: 0x7f020353
			public const int icon_palm_tree = 2130838355;

			// aapt resource value: 0x7f020354
			public const int icon_pan = 2130838356;

			// aapt resource value: 0x7f020355
			public const int icon_pancakes = 2130838357;

			// aapt resource value: 0x7f020356
			public const int icon_paper_airplane = 2130838358;

			// aapt resource value: 0x7f020357
			public const int icon_paperclip = 2130838359;

			// aapt resource value: 0x7f020358
			public const int icon_parking = 2130838360;

			// aapt resource value: 0x7f020359
			public const int icon_passport = 2130838361;

			// aapt resource value: 0x7f02035a
			public const int icon_path_bezier = 2130838362;

			// aapt resource value: 0x7f02035b
			public const int icon_pattern = 2130838363;

			// aapt resource value: 0x7f02035c
			public const int icon_pause = 2130838364;

			// aapt resource value: 0x7f02035d
			public const int icon_pen = 2130838365;

			// aapt resource value: 0x7f02035e
			public const int icon_pencil = 2130838366;

			// aapt resource value: 0x7f02035f
			public const int icon_pencil_paintbrush_pen = 2130838367;

			// aapt resource value: 0x7f020360
			public const int icon_penguin = 2130838368;

			// aapt resource value: 0x7f020361
			public const int icon_people = 2130838369;

			// aapt resource value: 0x7f020362
			public const int icon_pepper = 2130838370;

			// aapt resource value: 0x7f020363
			public const int icon_peppermint_candy = 2130838371;

			// aapt resource value: 0x7f020364
			public const int icon_person = 2130838372;

			// aapt resource value: 0x7f020365
			public const int icon_person_add = 2130838373;

			// aapt resource value: 0x7f020366
			public const int icon_person_cancel = 2130838374;

			// aapt resource value: 0x7f020367
			public const int icon_person_love = 2130838375;

			// aapt resource value: 0x7f020368
			public const int icon_person_substract = 2130838376;

			// aapt resource value: 0x7f020369
			public const int icon_phone = 2130838377;

			// aapt resource value: 0x7f02036a
			public const int icon_phone_book = 2130838378;

			// aapt resource value: 0x7f02036b
			public const int icon_phone_dial = 2130838379;

			// aapt resource value: 0x7f02036c
			public const int icon_phone_touchpad = 2130838380;

			// aapt resource value: 0x7f02036d
			public const int icon_photo = 2130838381;

			// aapt resource value: 0x7f02036e
			public const int icon_photo_frame = 2130838382;

			// aapt resource value: 0x7f02036f
			public const int icon_photo_magnify = 2130838383;

			// aapt resource value: 0x7f020370
			public const int icon_photos = 2130838384;

			// aapt resource value: 0x7f020371
			public const int icon_picnic_basket = 2130838385;

			// aapt resource value: 0x7f020372
			public const int icon_picnic_table = 2130838386;

			// aapt resource value: 0x7f020373
			public const int icon_pie = 2130838387;

			// aapt resource value: 0x7f020374
			public const int icon_pie_chart = 2130838388;

			// aapt resource value: 0x7f020375
			public const int icon_pig = 2130838389;

			// aapt resource value: 0x7f020376
			public const int icon_pillows = 2130838390;

			// aapt resource value: 0x7f020377
			public const int icon_pills = 2130838391;

			// aapt resource value: 0x7f020378
			public const int icon_pipe = 2130838392;

			// aapt resource value: 0x7f020379
			public const int icon_pitcher = 2130838393;

			// aapt resource value: 0x7f02037a
			public const int icon_pitchfork = 2130838394;

			// aapt resource value: 0x7f02037b
			public const int icon_pixels = 2130838395;

			// aapt resource value: 0x7f02037c
			public const int icon_pizza = 2130838396;

			// aapt resource value: 0x7f02037d
			public const int icon_pizza_slice = 2130838397;

			// aapt resource value: 0x7f02037e
			public const int icon_plane = 2130838398;

			// aapt resource value: 0x7f02037f
			public const int icon_plane_alt = 2130838399;

			// aapt resource value: 0x7f020380
			public const int icon_planet_ringed = 2130838400;

			// aapt resource value: 0x7f020381
			public const int icon_play = 2130838401;

			// aapt resource value: 0x7f020382
			public const int icon_playlist = 2130838402;

			// aapt resource value: 0x7f020383
			public const int icon_plug = 2130838403;

			// aapt resource value: 0x7f020384
			public const int icon_plunger = 2130838404;

			// aapt resource value: 0x7f020385
			public const int icon_pocket_knife = 2130838405;

			// aapt resource value: 0x7f020386
			public const int icon_podcast = 2130838406;

			// aapt resource value: 0x7f020387
			public const int icon_podium = 2130838407;

			// aapt resource value: 0x7f020388
			public const int icon_pogo_stick = 2130838408;

			// aapt resource value: 0x7f020389
			public const int icon_police_car = 2130838409;

			// aapt resource value: 0x7f02038a
			public const int icon_poop = 2130838410;

			// aapt resource value: 0x7f02038b
			public const int icon_popcorn = 2130838411;

			// aapt resource value: 0x7f02038c
			public const int icon_popsicles = 2130838412;

			// aapt resource value: 0x7f02038d
			public const int icon_postage = 2130838413;

			// aapt resource value: 0x7f02038e
			public const int icon_postage_alt = 2130838414;

			// aapt resource value: 0x7f02038f
			public const int icon_pot = 2130838415;

			// aapt resource value: 0x7f020390
			public const int icon_power_on = 2130838416;

			// aapt resource value: 0x7f020391
			public const int icon_presents = 2130838417;

			// aapt resource value: 0x7f020392
			public const int icon_pretzel = 2130838418;

			// aapt resource value: 0x7f020393
			public const int icon_printer = 2130838419;

			// aapt resource value: 0x7f020394
			public const int icon_projector = 2130838420;

			// aapt resource value: 0x7f020395
			public const int icon_puzzle = 2130838421;

			// aapt resource value: 0x7f020396
			public const int icon_puzzle_alt = 2130838422;

			// aapt resource value: 0x7f020397
			public const int icon_question = 2130838423;

			// aapt resource value: 0x7f020398
			public const int icon_quote = 2130838424;

			// aapt resource value: 0x7f020399
			public const int icon_rabbit_head = 2130838425;

			// aapt resource value: 0x7f02039a
			public const int icon_radar = 2130838426;

			// aapt resource value: 0x7f02039b
			public const int icon_radio = 2130838427;

			// aapt resource value: 0x7f02039c
			public const int icon_radioactive = 2130838428;

			// aapt resource value: 0x7f02039d
			public const int icon_raft = 2130838429;

			// aapt resource value: 0x7f02039e
			public const int icon_rainbow = 2130838430;

			// aapt resource value: 0x7f02039f
			public const int icon_rattle = 2130838431;

			// aapt resource value: 0x7f0203a0
			public const int icon_raygun = 2130838432;

			// aapt resource value: 0x7f0203a1
			public const int icon_record = 2130838433;

			// aapt resource value: 0x7f0203a2
			public const int icon_redo = 2130838434;

			// aapt resource value: 0x7f0203a3
			public const int icon_reload = 2130838435;

			// aapt resource value: 0x7f0203a4
			public const int icon_reminder = 2130838436;

			// aapt resource value: 0x7f0203a5
			public const int icon_remote = 2130838437;

			// aapt resource value: 0x7f0203a6
			public const int icon_restroom = 2130838438;

			// aapt resource value: 0x7f0203a7
			public const int icon_reticle = 2130838439;

			// aapt resource value: 0x7f0203a8
			public const int icon_rewind = 2130838440;

			// aapt resource value: 0x7f0203a9
			public const int icon_ribbon = 2130838441;

			// aapt resource value: 0x7f0203aa
			public const int icon_rip_gravestone = 2130838442;

			// aapt resource value: 0x7f0203ab
			public const int icon_robot_head = 2130838443;

			// aapt resource value: 0x7f0203ac
			public const int icon_rocket = 2130838444;

			// aapt resource value: 0x7f0203ad
			public const int icon_rolling_pin = 2130838445;

			// aapt resource value: 0x7f0203ae
			public const int icon_rover = 2130838446;

			// aapt resource value: 0x7f0203af
			public const int icon_rss = 2130838447;

			// aapt resource value: 0x7f0203b0
			public const int icon_rubber_ducky = 2130838448;

			// aapt resource value: 0x7f0203b1
			public const int icon_ruler_pencil = 2130838449;

			// aapt resource value: 0x7f0203b2
			public const int icon_runner = 2130838450;

			// aapt resource value: 0x7f0203b3
			public const int icon_sack = 2130838451;

			// aapt resource value: 0x7f0203b4
			public const int icon_safe = 2130838452;

			// aapt resource value: 0x7f0203b5
			public const int icon_sailboat = 2130838453;

			// aapt resource value: 0x7f0203b6
			public const int icon_salt = 2130838454;

			// aapt resource value: 0x7f0203b7
			public const int icon_salt_pepper = 2130838455;

			// aapt resource value: 0x7f0203b8
			public const int icon_sand_castle = 2130838456;

			// aapt resource value: 0x7f0203b9
			public const int icon_sandals = 2130838457;

			// aapt resource value: 0x7f0203ba
			public const int icon_santa_hat = 2130838458;

			// aapt resource value: 0x7f0203bb
			public const int icon_satellite_dish = 2130838459;

			// aapt resource value: 0x7f0203bc
			public const int icon_sausage = 2130838460;

			// aapt resource value: 0x7f0203bd
			public const int icon_saw = 2130838461;

			// aapt resource value: 0x7f0203be
			public const int icon_scale = 2130838462;

			// aapt resource value: 0x7f0203bf
			public const int icon_school_bus = 2130838463;

			// aapt resource value: 0x7f0203c0
			public const int icon_school_house = 2130838464;

			// aapt resource value: 0x7f0203c1
			public const int icon_scissors = 2130838465;

			// aapt resource value: 0x7f0203c2
			public const int icon_scissors_knitting_needles = 2130838466;

			// aapt resource value: 0x7f0203c3
			public const int icon_screwdriver_pencil = 2130838467;

			// aapt resource value: 0x7f0203c4
			public const int icon_screws = 2130838468;

			// aapt resource value: 0x7f0203c5
			public const int icon_script = 2130838469;

			// aapt resource value: 0x7f0203c6
			public const int icon_script_play = 2130838470;

			// aapt resource value: 0x7f0203c7
			public const int icon_script_record = 2130838471;

			// aapt resource value: 0x7f0203c8
			public const int icon_script_stop = 2130838472;

			// aapt resource value: 0x7f0203c9
			public const int icon_sea_monster = 2130838473;

			// aapt resource value: 0x7f0203ca
			public const int icon_search = 2130838474;

			// aapt resource value: 0x7f0203cb
			public const int icon_shampoo_conditioner = 2130838475;

			// aapt resource value: 0x7f0203cc
			public const int icon_share = 2130838476;

			// aapt resource value: 0x7f0203cd
			public const int icon_sheep = 2130838477;

			// aapt resource value: 0x7f0203ce
			public const int icon_shield = 2130838478;

			// aapt resource value: 0x7f0203cf
			public const int icon_shopping_cart = 2130838479;

			// aapt resource value: 0x7f0203d0
			public const int icon_shorts = 2130838480;

			// aapt resource value: 0x7f0203d1
			public const int icon_shovel = 2130838481;

			// aapt resource value: 0x7f0203d2
			public const int icon_shovel_pail = 2130838482;

			// aapt resource value: 0x7f0203d3
			public const int icon_shower = 2130838483;

			// aapt resource value: 0x7f0203d4
			public const int icon_shredder = 2130838484;

			// aapt resource value: 0x7f0203d5
			public const int icon_shuffle = 2130838485;

			// aapt resource value: 0x7f0203d6
			public const int icon_shutter = 2130838486;

			// aapt resource value: 0x7f0203d7
			public const int icon_side_table = 2130838487;

			// aapt resource value: 0x7f0203d8
			public const int icon_sign_closed = 2130838488;

			// aapt resource value: 0x7f0203d9
			public const int icon_sign_hanging = 2130838489;

			// aapt resource value: 0x7f0203da
			public const int icon_sign_open = 2130838490;

			// aapt resource value: 0x7f0203db
			public const int icon_sign_post = 2130838491;

			// aapt resource value: 0x7f0203dc
			public const int icon_signs = 2130838492;

			// aapt resource value: 0x7f0203dd
			public const int icon_sixpack = 2130838493;

			// aapt resource value: 0x7f0203de
			public const int icon_ski_boot = 2130838494;

			// aapt resource value: 0x7f0203df
			public const int icon_skip_back = 2130838495;

			// aapt resource value: 0x7f0203e0
			public const int icon_skip_forward = 2130838496;

			// aapt resource value: 0x7f0203e1
			public const int icon_skis_poles = 2130838497;

			// aapt resource value: 0x7f0203e2
			public const int icon_skull = 2130838498;

			// aapt resource value: 0x7f0203e3
			public const int icon_skull_crossbones = 2130838499;

			// aapt resource value: 0x7f0203e4
			public const int icon_slide = 2130838500;

			// aapt resource value: 0x7f0203e5
			public const int icon_sliders = 2130838501;

			// aapt resource value: 0x7f0203e6
			public const int icon_slingshot = 2130838502;

			// aapt resource value: 0x7f0203e7
			public const int icon_smile = 2130838503;

			// aapt resource value: 0x7f0203e8
			public const int icon_smile_tooth = 2130838504;

			// aapt resource value: 0x7f0203e9
			public const int icon_smile_toothless = 2130838505;

			// aapt resource value: 0x7f0203ea
			public const int icon_snake = 2130838506;

			// aapt resource value: 0x7f0203eb
			public const int icon_snowboard = 2130838507;

			// aapt resource value: 0x7f0203ec
			public const int icon_snowflake = 2130838508;

			// aapt resource value: 0x7f0203ed
			public const int icon_snowman = 2130838509;

			// aapt resource value: 0x7f0203ee
			public const int icon_soap = 2130838510;

			// aapt resource value: 0x7f0203ef
			public const int icon_soccer = 2130838511;

			// aapt resource value: 0x7f0203f0
			public const int icon_socks = 2130838512;

			// aapt resource value: 0x7f0203f1
			public const int icon_sound = 2130838513;

			// aapt resource value: 0x7f0203f2
			public const int icon_soup_cans = 2130838514;

			// aapt resource value: 0x7f0203f3
			public const int icon_speech_bubble = 2130838515;

			// aapt resource value: 0x7f0203f4
			public const int icon_speech_bubble_ellipsis = 2130838516;

			// aapt resource value: 0x7f0203f5
			public const int icon_speech_bubble_exclamation = 2130838517;

			// aapt resource value: 0x7f0203f6
			public const int icon_speech_bubble_question = 2130838518;

			// aapt resource value: 0x7f0203f7
			public const int icon_speech_bubble_text = 2130838519;

			// aapt resource value: 0x7f0203f8
			public const int icon_speech_bubbles = 2130838520;

			// aapt resource value: 0x7f0203f9
			public const int icon_spiral_paper = 2130838521;

			// aapt resource value: 0x7f0203fa
			public const int icon_spoon_bowl = 2130838522;

			// aapt resource value: 0x7f0203fb
			public const int icon_spraycan = 2130838523;

			// aapt resource value: 0x7f0203fc
			public const int icon_spy = 2130838524;

			// aapt resource value: 0x7f0203fd
			public const int icon_square = 2130838525;

			// aapt resource value: 0x7f0203fe
			public const int icon_stair_car = 2130838526;

			// aapt resource value: 0x7f0203ff
			public const int icon_star = 2130838527;

			// aapt resource value: 0x7f020400
			public const int icon_steak = 2130838528;

			// aapt resource value: 0x7f020401
			public const int icon_steering_wheel = 2130838529;

			// aapt resource value: 0x7f020402
			public const int icon_stethoscope = 2130838530;

			// aapt resource value: 0x7f020403
			public const int icon_stick = 2130838531;

			// aapt resource value: 0x7f020404
			public const int icon_stool = 2130838532;

			// aapt resource value: 0x7f020405
			public const int icon_stop = 2130838533;

			// aapt resource value: 0x7f020406
			public const int icon_stop_sign = 2130838534;

			// aapt resource value: 0x7f020407
			public const int icon_stopwatch = 2130838535;

			// aapt resource value: 0x7f020408
			public const int icon_store_front = 2130838536;

			// aapt resource value: 0x7f020409
			public const int icon_subtract = 2130838537;

			// aapt resource value: 0x7f02040a
			public const int icon_suit_jacket = 2130838538;

			// aapt resource value: 0x7f02040b
			public const int icon_suitcase = 2130838539;

			// aapt resource value: 0x7f02040c
			public const int icon_sun = 2130838540;

			// aapt resource value: 0x7f02040d
			public const int icon_sun_cloud = 2130838541;

			// aapt resource value: 0x7f02040e
			public const int icon_sunglasses = 2130838542;

			// aapt resource value: 0x7f02040f
			public const int icon_swatch = 2130838543;

			// aapt resource value: 0x7f020410
			public const int icon_swatchbook = 2130838544;

			// aapt resource value: 0x7f020411
			public const int icon_sweep = 2130838545;

			// aapt resource value: 0x7f020412
			public const int icon_swingset = 2130838546;

			// aapt resource value: 0x7f020413
			public const int icon_switch_off = 2130838547;

			// aapt resource value: 0x7f020414
			public const int icon_switch_on = 2130838548;

			// aapt resource value: 0x7f020415
			public const int icon_swords = 2130838549;

			// aapt resource value: 0x7f020416
			public const int icon_sync = 2130838550;

			// aapt resource value: 0x7f020417
			public const int icon_syringe = 2130838551;

			// aapt resource value: 0x7f020418
			public const int icon_syrup_jug = 2130838552;

			// aapt resource value: 0x7f020419
			public const int icon_taco = 2130838553;

			// aapt resource value: 0x7f02041a
			public const int icon_tag = 2130838554;

			// aapt resource value: 0x7f02041b
			public const int icon_tag_special = 2130838555;

			// aapt resource value: 0x7f02041c
			public const int icon_takeout = 2130838556;

			// aapt resource value: 0x7f02041d
			public const int icon_tape = 2130838557;

			// aapt resource value: 0x7f02041e
			public const int icon_tape_measure = 2130838558;

			// aapt resource value: 0x7f02041f
			public const int icon_target = 2130838559;

			// aapt resource value: 0x7f020420
			public const int icon_taxi = 2130838560;

			// aapt resource value: 0x7f020421
			public const int icon_teddy_bear = 2130838561;

			// aapt resource value: 0x7f020422
			public const int icon_telescope = 2130838562;

			// aapt resource value: 0x7f020423
			public const int icon_tennis = 2130838563;

			// aapt resource value: 0x7f020424
			public const int icon_tennis_racket = 2130838564;

			// aapt resource value: 0x7f020425
			public const int icon_tent = 2130838565;

			// aapt resource value: 0x7f020426
			public const int icon_theater_masks = 2130838566;

			// aapt resource value: 0x7f020427
			public const int icon_thread = 2130838567;

			// aapt resource value: 0x7f020428
			public const int icon_thumbs_down = 2130838568;

			// aapt resource value: 0x7f020429
			public const int icon_thumbs_up = 2130838569;

			// aapt resource value: 0x7f02042a
			public const int icon_thumbtack = 2130838570;

			// aapt resource value: 0x7f02042b
			public const int icon_tic_tac_toe = 2130838571;

			// aapt resource value: 0x7f02042c
			public const int icon_ticket = 2130838572;

			// aapt resource value: 0x7f02042d
			public const int icon_timer = 2130838573;

			// aapt resource value: 0x7f02042e
			public const int icon_tissue = 2130838574;

			// aapt resource value: 0x7f02042f
			public const int icon_toast = 2130838575;

			// aapt resource value: 0x7f020430
			public const int icon_toaster = 2130838576;

			// aapt resource value: 0x7f020431
			public const int icon_toaster_timer = 2130838577;

			// aapt resource value: 0x7f020432
			public const int icon_toilet = 2130838578;

			// aapt resource value: 0x7f020433
			public const int icon_toilet_brush = 2130838579;

			// aapt resource value: 0x7f020434
			public const int icon_toilet_paper = 2130838580;

			// aapt resource value: 0x7f020435
			public const int icon_tool_box = 2130838581;

			// aapt resource value: 0x7f020436
			public const int icon_tool_carrier = 2130838582;

			// aapt resource value: 0x7f020437
			public const int icon_tooth = 2130838583;

			// aapt resource value: 0x7f020438
			public const int icon_toothbrush = 2130838584;

			// aapt resource value: 0x7f020439
			public const int icon_toothpaste_mouthwash = 2130838585;

			// aapt resource value: 0x7f02043a
			public const int icon_towel = 2130838586;

			// aapt resource value: 0x7f02043b
			public const int icon_toy_robot = 2130838587;

			// aapt resource value: 0x7f02043c
			public const int icon_trailer = 2130838588;

			// aapt resource value: 0x7f02043d
			public const int icon_trailer_hookup = 2130838589;

			// aapt resource value: 0x7f02043e
			public const int icon_train = 2130838590;

			// aapt resource value: 0x7f02043f
			public const int icon_trash_can = 2130838591;

			// aapt resource value: 0x7f020440
			public const int icon_tree = 2130838592;

			// aapt resource value: 0x7f020441
			public const int icon_treehouse = 2130838593;

			// aapt resource value: 0x7f020442
			public const int icon_trophy = 2130838594;

			// aapt resource value: 0x7f020443
			public const int icon_truck = 2130838595;

			// aapt resource value: 0x7f020444
			public const int icon_tshirt = 2130838596;

			// aapt resource value: 0x7f020445
			public const int icon_turkey = 2130838597;

			// aapt resource value: 0x7f020446
			public const int icon_turtle = 2130838598;

			// aapt resource value: 0x7f020447
			public const int icon_tuxedo = 2130838599;

			// aapt resource value: 0x7f020448
			public const int icon_tv_flatscreen = 2130838600;

			// aapt resource value: 0x7f020449
			public const int icon_tv_retro = 2130838601;

			// aapt resource value: 0x7f02044a
			public const int icon_two_way = 2130838602;

			// aapt resource value: 0x7f02044b
			public const int icon_typewriter = 2130838603;

			// aapt resource value: 0x7f02044c
			public const int icon_u_turn = 2130838604;

			// aapt resource value: 0x7f02044d
			public const int icon_ufo = 2130838605;

			// aapt resource value: 0x7f02044e
			public const int icon_umbrella = 2130838606;

			// aapt resource value: 0x7f02044f
			public const int icon_underwear = 2130838607;

			// aapt resource value: 0x7f020450
			public const int icon_undo = 2130838608;

			// aapt resource value: 0x7f020451
			public const int icon_unicorn = 2130838609;

			// aapt resource value: 0x7f020452
			public const int icon_unlock = 2130838610;

			// aapt resource value: 0x7f020453
			public const int icon_usb = 2130838611;

			// aapt resource value: 0x7f020454
			public const int icon_users = 2130838612;

			// aapt resource value: 0x7f020455
			public const int icon_utility_knife = 2130838613;

			// aapt resource value: 0x7f020456
			public const int icon_vial = 2130838614;

			// aapt resource value: 0x7f020457
			public const int icon_victrola = 2130838615;

			// aapt resource value: 0x7f020458
			public const int icon_viewmaster = 2130838616;

			// aapt resource value: 0x7f020459
			public const int icon_viking_hat = 2130838617;

			// aapt resource value: 0x7f02045a
			public const int icon_voicemail = 2130838618;

			// aapt resource value: 0x7f02045b
			public const int icon_vu_meter = 2130838619;

			// aapt resource value: 0x7f02045c
			public const int icon_wardrobe = 2130838620;

			// aapt resource value: 0x7f02045d
			public const int icon_washing_machine = 2130838621;

			// aapt resource value: 0x7f02045e
			public const int icon_watch = 2130838622;

			// aapt resource value: 0x7f02045f
			public const int icon_water_bottles = 2130838623;

			// aapt resource value: 0x7f020460
			public const int icon_wedding_cake = 2130838624;

			// aapt resource value: 0x7f020461
			public const int icon_wedding_cake_men = 2130838625;

			// aapt resource value: 0x7f020462
			public const int icon_wedding_cake_women = 2130838626;

			// aapt resource value: 0x7f020463
			public const int icon_wedding_rings = 2130838627;

			// aapt resource value: 0x7f020464
			public const int icon_weight = 2130838628;

			// aapt resource value: 0x7f020465
			public const int icon_well = 2130838629;

			// aapt resource value: 0x7f020466
			public const int icon_whale = 2130838630;

			// aapt resource value: 0x7f020467
			public const int icon_wheel = 2130838631;

			// aapt resource value: 0x7f020468
			public const int icon_wheelchair_handicap = 2130838632;

			// aapt resource value: 0x7f020469
			public const int icon_whiskey_glass = 2130838633;

			// aapt resource value: 0x7f02046a
			public const int icon_wifi = 2130838634;

			// aapt resource value: 0x7f02046b
			public const int icon_window = 2130838635;

			// aapt resource value: 0x7f02046c
			public const int icon_wine_bottle = 2130838636;

			// aapt resource value: 0x7f02046d
			public const int icon_wine_glass = 2130838637;

			// aapt resource value: 0x7f02046e
			public const int icon_winter_hat = 2130838638;

			// aapt resource value: 0x7f02046f
			public const int icon_witch_hat = 2130838639;

			// aapt resource value: 0x7f020470
			public const int icon_wolf_head = 2130838640;

			// aapt resource value: 0x7f020471
			public const int icon_women = 2130838641;

			// aapt resource value: 0x7f020472
			public const int icon_wreath = 2130838642;

			// aapt resource value: 0x7f020473
			public const int icon_wrench = 2130838643;

			// aapt resource value: 0x7f020474
			public const int icon_wrench_double = 2130838644;

			// aapt resource value: 0x7f020475
			public const int icon_wrench_pencil = 2130838645;

			// aapt resource value: 0x7f020476
			public const int icon_wrench_screwdriver = 2130838646;

			// aapt resource value: 0x7f020477
			public const int icon_xmas_tree = 2130838647;

			// aapt resource value: 0x7f020478
			public const int icon_yarn = 2130838648;

			// aapt resource value: 0x7f020479
			public const int icon_yeti = 2130838649;

			// aapt resource value: 0x7f02047a
			public const int icon_zipper = 2130838650;

			// aapt resource value: 0x7f02047b
			public const int icon_zombie = 2130838651;

			// aapt resource value: 0x7f02047c
			public const int icon_zoom_in = 2130838652;

			// aapt resource value: 0x7f02047d
			public const int icon_zoom_in_alt = 2130838653;

			// aapt resource value: 0x7f02047e
			public const int icon_zoom_out = 2130838654;

			// aapt resource value: 0x7f02047f
			public const int icon_zoom_out_alt = 2130838655;

			// aapt resource value: 0x7f020480
			public const int icon_zzz = 2130838656;

			// aapt resource value: 0x7f020481
			public const int info = 2130838657;

			// aapt resource value: 0x7f020482
			public const int infodark = 2130838658;

			// aapt resource value: 0x7f020483
			public const int location = 2130838659;

			// aapt resource value: 0x7f020484
			public const int location_confirmation = 2130838660;

			// aapt resource value: 0x7f020485
			public const int location_google_confirmation = 2130838661;

			// aapt resource value: 0x7f020486
			public const int logo = 2130838662;

			// aapt resource value: 0x7f020487
			public const int logo_color_en = 2130838663;

			// aapt resource value: 0x7f020488
			public const int logo_color_nl = 2130838664;

			// aapt resource value: 0x7f020489
			public const int marker = 2130838665;

			// aapt resource value: 0x7f02048a
			public const int mr_button_connected_dark = 2130838666;

			// aapt resource value: 0x7f02048b
			public const int mr_button_connected_light = 2130838667;

			// aapt resource value: 0x7f02048c
			public const int mr_button_connecting_dark = 2130838668;

			// aapt resource value: 0x7f02048d
			public const int mr_button_connecting_light = 2130838669;

			// aapt resource value: 0x7f02048e
			public const int mr_button_dark = 2130838670;

			// aapt resource value: 0x7f02048f
			public const int mr_button_light = 2130838671;

			// aapt resource value: 0x7f020490
			public const int mr_dialog_close_dark = 2130838672;

			// aapt resource value: 0x7f020491
			public const int mr_dialog_close_light = 2130838673;

			// aapt resource value: 0x7f020492
			public const int mr_dialog_material_background_dark = 2130838674;

			// aapt resource value: 0x7f020493
			public const int mr_dialog_material_background_light = 2130838675;

			// aapt resource value: 0x7f020494
			public const int mr_group_collapse = 2130838676;

			// aapt resource value: 0x7f020495
			public const int mr_group_expand = 2130838677;

			// aapt resource value: 0x7f020496
			public const int mr_media_pause_dark = 2130838678;

			// aapt resource value: 0x7f020497
			public const int mr_media_pause_light = 2130838679;

			// aapt resource value: 0x7f020498
			public const int mr_media_play_dark = 2130838680;

			// aapt resource value: 0x7f020499
			public const int mr_media_play_light = 2130838681;

			// aapt resource value: 0x7f02049a
			public const int mr_media_stop_dark = 2130838682;

			// aapt resource value: 0x7f02049b
			public const int mr_media_stop_light = 2130838683;

			// aapt resource value: 0x7f02049c
			public const int mr_vol_type_audiotrack_dark = 2130838684;

			// aapt resource value: 0x7f02049d
			public const int mr_vol_type_audiotrack_light = 2130838685;

			// aapt resource value: 0x7f02049e
			public const int navigation_empty_icon = 2130838686;

			// aapt resource value: 0x7f02049f
			public const int notification_action_background = 2130838687;

			// aapt resource value: 0x7f0204a0
			public const int notification_bg = 2130838688;

			// aapt resource value: 0x7f0204a1
			public const int notification_bg_low = 2130838689;

			// aapt resource value: 0x7f0204a2
			public const int notification_bg_low_normal = 2130838690;

			// aapt resource value: 0x7f0204a3
			public const int notification_bg_low_pressed = 2130838691;

			// aapt resource value: 0x7f0204a4
			public const int notification_bg_normal = 2130838692;

			// aapt resource value: 0x7f0204a5
			public const int notification_bg_normal_pressed = 2130838693;

			// aapt resource value: 0x7f0204a6
			public const int notification_icon_background = 2130838694;

			// aapt resource value: 0x7f0204c2
			public const int notification_template_icon_bg = 2130838722;

			// aapt resource value: 0x7f0204c3
			public const int notification_template_icon_low_bg = 2130838723;

			// aapt resource value: 0x7f0204a7
			public const int notification_tile_bg = 2130838695;

			// aapt resource value: 0x7f0204a8
			public const int notify_panel_notification_icon_bg = 2130838696;

			// aapt resource value: 0x7f0204a9
			public const int plugin_lc_smallicon = 2130838697;

			// aapt resource value: 0x7f0204aa
			public const int qr_code = 2130838698;

			// aapt resource value: 0x7f0204ab
			public const int refreshlocation = 2130838699;

			// aapt resource value: 0x7f0204ac
			public const int Register_Background = 2130838700;

			// aapt resource value: 0x7f0204ad
			public const int resources = 2130838701;

			// aapt resource value: 0x7f0204ae
			public const int RoadBg = 2130838702;

			// aapt resource value: 0x7f0204af
			public const int roundedbg = 2130838703;

			// aapt resource value: 0x7f0204b0
			public const int roundedbgdark = 2130838704;

			// aapt resource value: 0x7f0204b1
			public const int send_chat = 2130838705;

			// aapt resource value: 0x7f0204b2
			public const int sent = 2130838706;

			// aapt resource value: 0x7f0204b3
			public const int settings_cellular_registered = 2130838707;

			// aapt resource value: 0x7f0204b4
			public const int SignUp_Background = 2130838708;

			// aapt resource value: 0x7f0204b5
			public const int signup_bg = 2130838709;

			// aapt resource value: 0x7f0204b6
			public const int sim_card = 2130838710;

			// aapt resource value: 0x7f0204b7
			public const int splash = 2130838711;

			// aapt resource value: 0x7f0204b8
			public const int text = 2130838712;

			// aapt resource value: 0x7f0204b9
			public const int tooltip_frame_dark = 2130838713;

			// aapt resource value: 0x7f0204ba
			public const int tooltip_frame_light = 2130838714;

			// aapt resource value: 0x7f0204bb
			public const int update = 2130838715;

			// aapt resource value: 0x7f0204bc
			public const int voice = 2130838716;

			// aapt resource value: 0x7f0204bd
			public const int walkthrough_bg_0 = 2130838717;

			// aapt resource value: 0x7f0204be
			public const int walkthrough_bg_1 = 2130838718;

			// aapt resource value: 0x7f0204bf
			public const int walkthrough_bg_2 = 2130838719;

			// aapt resource value: 0x7f0204c0
			public const int welcome_bg = 2130838720;

			// aapt resource value: 0x7f0204c1
			public const int wifi_settings = 2130838721;
		}
	}
}
#pragma warning restore 1591
