#pragma warning disable 1591

namespace PridaRen {
    
    
    /// <summary>
    ///  Fallback for Mono Android Designer support
    ///  WARNING: THIS IS A GENERATED CLASS. DO NOT MODIFY.
    /// </summary>
    public partial class Resource {
        
        /// <summary>Resource designer class </summary>
        public class Dimension {
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_content_inset_material = 2131427360;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_content_inset_with_nav = 2131427361;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_default_height_material = 2131427349;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_default_padding_end_material = 2131427362;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_default_padding_start_material = 2131427363;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_elevation_material = 2131427365;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_icon_vertical_padding_material = 2131427366;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_overflow_padding_end_material = 2131427367;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_overflow_padding_start_material = 2131427368;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_progress_bar_size = 2131427350;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_stacked_max_height = 2131427369;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_stacked_tab_max_width = 2131427370;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_subtitle_bottom_margin_material = 2131427371;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_bar_subtitle_top_margin_material = 2131427372;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_button_min_height_material = 2131427373;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_button_min_width_material = 2131427374;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_action_button_min_width_overflow_material = 2131427375;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_alert_dialog_button_bar_height = 2131427348;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_button_inset_horizontal_material = 2131427376;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_button_inset_vertical_material = 2131427377;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_button_padding_horizontal_material = 2131427378;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_button_padding_vertical_material = 2131427379;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_cascading_menus_min_smallest_width = 2131427380;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_config_prefDialogWidth = 2131427353;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_control_corner_material = 2131427381;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_control_inset_material = 2131427382;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_control_padding_material = 2131427383;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_fixed_height_major = 2131427354;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_fixed_height_minor = 2131427355;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_fixed_width_major = 2131427356;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_fixed_width_minor = 2131427357;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_list_padding_bottom_no_buttons = 2131427384;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_list_padding_top_no_title = 2131427385;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_min_width_major = 2131427358;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_min_width_minor = 2131427359;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_padding_material = 2131427386;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_padding_top_material = 2131427387;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dialog_title_divider_material = 2131427388;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_disabled_alpha_material_dark = 2131427389;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_disabled_alpha_material_light = 2131427390;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dropdownitem_icon_width = 2131427391;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dropdownitem_text_padding_left = 2131427392;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_dropdownitem_text_padding_right = 2131427393;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_edit_text_inset_bottom_material = 2131427394;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_edit_text_inset_horizontal_material = 2131427395;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_edit_text_inset_top_material = 2131427396;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_floating_window_z = 2131427397;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_list_item_padding_horizontal_material = 2131427398;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_panel_menu_list_width = 2131427399;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_progress_bar_height_material = 2131427400;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_search_view_preferred_height = 2131427401;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_search_view_preferred_width = 2131427402;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_seekbar_track_background_height_material = 2131427403;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_seekbar_track_progress_height_material = 2131427404;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_select_dialog_padding_start_material = 2131427405;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_switch_padding = 2131427364;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_body_1_material = 2131427406;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_body_2_material = 2131427407;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_button_material = 2131427408;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_caption_material = 2131427409;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_display_1_material = 2131427410;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_display_2_material = 2131427411;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_display_3_material = 2131427412;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_display_4_material = 2131427413;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_headline_material = 2131427414;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_large_material = 2131427415;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_medium_material = 2131427416;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_menu_header_material = 2131427417;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_menu_material = 2131427418;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_small_material = 2131427419;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_subhead_material = 2131427420;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_subtitle_material_toolbar = 2131427351;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_title_material = 2131427421;
            
            /// <summary>Resource Dimension value </summary>
            public const int abc_text_size_title_material_toolbar = 2131427352;
            
            /// <summary>Resource Dimension value </summary>
            public const int activity_horizontal_margin = 2131427497;
            
            /// <summary>Resource Dimension value </summary>
            public const int activity_vertical_margin = 2131427498;
            
            /// <summary>Resource Dimension value </summary>
            public const int calendar_day_headers_paddingbottom = 2131427328;
            
            /// <summary>Resource Dimension value </summary>
            public const int calendar_month_title_bottommargin = 2131427330;
            
            /// <summary>Resource Dimension value </summary>
            public const int calendar_month_topmargin = 2131427329;
            
            /// <summary>Resource Dimension value </summary>
            public const int calendar_text_medium = 2131427331;
            
            /// <summary>Resource Dimension value </summary>
            public const int calendar_text_small = 2131427332;
            
            /// <summary>Resource Dimension value </summary>
            public const int cardview_compat_inset_shadow = 2131427345;
            
            /// <summary>Resource Dimension value </summary>
            public const int cardview_default_elevation = 2131427346;
            
            /// <summary>Resource Dimension value </summary>
            public const int cardview_default_radius = 2131427347;
            
            /// <summary>Resource Dimension value </summary>
            public const int compat_button_inset_horizontal_material = 2131427481;
            
            /// <summary>Resource Dimension value </summary>
            public const int compat_button_inset_vertical_material = 2131427482;
            
            /// <summary>Resource Dimension value </summary>
            public const int compat_button_padding_horizontal_material = 2131427483;
            
            /// <summary>Resource Dimension value </summary>
            public const int compat_button_padding_vertical_material = 2131427484;
            
            /// <summary>Resource Dimension value </summary>
            public const int compat_control_corner_material = 2131427485;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_appbar_elevation = 2131427447;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_active_item_max_width = 2131427448;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_active_text_size = 2131427449;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_elevation = 2131427450;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_height = 2131427451;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_item_max_width = 2131427452;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_item_min_width = 2131427453;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_margin = 2131427454;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_shadow_height = 2131427455;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_navigation_text_size = 2131427456;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_sheet_modal_elevation = 2131427457;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_bottom_sheet_peek_height_min = 2131427458;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_fab_border_width = 2131427459;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_fab_elevation = 2131427460;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_fab_image_size = 2131427461;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_fab_size_mini = 2131427462;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_fab_size_normal = 2131427463;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_fab_translation_z_pressed = 2131427464;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_navigation_elevation = 2131427465;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_navigation_icon_padding = 2131427466;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_navigation_icon_size = 2131427467;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_navigation_max_width = 2131427439;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_navigation_padding_bottom = 2131427468;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_navigation_separator_vertical_padding = 2131427469;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_action_inline_max_width = 2131427440;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_background_corner_radius = 2131427441;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_elevation = 2131427470;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_extra_spacing_horizontal = 2131427442;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_max_width = 2131427443;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_min_width = 2131427444;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_padding_horizontal = 2131427471;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_padding_vertical = 2131427472;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_padding_vertical_2lines = 2131427445;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_snackbar_text_size = 2131427473;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_tab_max_width = 2131427474;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_tab_scrollable_min_width = 2131427446;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_tab_text_size = 2131427475;
            
            /// <summary>Resource Dimension value </summary>
            public const int design_tab_text_size_2line = 2131427476;
            
            /// <summary>Resource Dimension value </summary>
            public const int disabled_alpha_material_dark = 2131427422;
            
            /// <summary>Resource Dimension value </summary>
            public const int disabled_alpha_material_light = 2131427423;
            
            /// <summary>Resource Dimension value </summary>
            public const int fastscroll_default_thickness = 2131427333;
            
            /// <summary>Resource Dimension value </summary>
            public const int fastscroll_margin = 2131427334;
            
            /// <summary>Resource Dimension value </summary>
            public const int fastscroll_minimum_range = 2131427335;
            
            /// <summary>Resource Dimension value </summary>
            public const int highlight_alpha_material_colored = 2131427424;
            
            /// <summary>Resource Dimension value </summary>
            public const int highlight_alpha_material_dark = 2131427425;
            
            /// <summary>Resource Dimension value </summary>
            public const int highlight_alpha_material_light = 2131427426;
            
            /// <summary>Resource Dimension value </summary>
            public const int hint_alpha_material_dark = 2131427427;
            
            /// <summary>Resource Dimension value </summary>
            public const int hint_alpha_material_light = 2131427428;
            
            /// <summary>Resource Dimension value </summary>
            public const int hint_pressed_alpha_material_dark = 2131427429;
            
            /// <summary>Resource Dimension value </summary>
            public const int hint_pressed_alpha_material_light = 2131427430;
            
            /// <summary>Resource Dimension value </summary>
            public const int item_touch_helper_max_drag_scroll_per_frame = 2131427336;
            
            /// <summary>Resource Dimension value </summary>
            public const int item_touch_helper_swipe_escape_max_velocity = 2131427337;
            
            /// <summary>Resource Dimension value </summary>
            public const int item_touch_helper_swipe_escape_velocity = 2131427338;
            
            /// <summary>Resource Dimension value </summary>
            public const int mr_controller_volume_group_list_item_height = 2131427339;
            
            /// <summary>Resource Dimension value </summary>
            public const int mr_controller_volume_group_list_item_icon_size = 2131427340;
            
            /// <summary>Resource Dimension value </summary>
            public const int mr_controller_volume_group_list_max_height = 2131427341;
            
            /// <summary>Resource Dimension value </summary>
            public const int mr_controller_volume_group_list_padding_top = 2131427344;
            
            /// <summary>Resource Dimension value </summary>
            public const int mr_dialog_fixed_width_major = 2131427342;
            
            /// <summary>Resource Dimension value </summary>
            public const int mr_dialog_fixed_width_minor = 2131427343;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_action_icon_size = 2131427486;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_action_text_size = 2131427487;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_big_circle_margin = 2131427488;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_content_margin_start = 2131427478;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_large_icon_height = 2131427489;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_large_icon_width = 2131427490;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_main_column_padding_top = 2131427479;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_media_narrow_margin = 2131427480;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_right_icon_size = 2131427491;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_right_side_padding_top = 2131427477;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_small_icon_background_padding = 2131427492;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_small_icon_size_as_large = 2131427493;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_subtext_size = 2131427494;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_top_pad = 2131427495;
            
            /// <summary>Resource Dimension value </summary>
            public const int notification_top_pad_large_text = 2131427496;
            
            /// <summary>Resource Dimension value </summary>
            public const int textSize = 2131427499;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_corner_radius = 2131427431;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_horizontal_padding = 2131427432;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_margin = 2131427433;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_precise_anchor_extra_offset = 2131427434;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_precise_anchor_threshold = 2131427435;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_vertical_padding = 2131427436;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_y_offset_non_touch = 2131427437;
            
            /// <summary>Resource Dimension value </summary>
            public const int tooltip_y_offset_touch = 2131427438;
            
            static Dimension() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
    }
}

#pragma warning restore 1591
