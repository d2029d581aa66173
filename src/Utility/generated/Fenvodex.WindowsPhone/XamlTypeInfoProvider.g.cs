namespace Fenvodex.Fenvodex_WindowsPhone_XamlTypeInfo
{
    partial class XamlTypeInfoProvider
    {
        private global::Windows.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember xamlMember = null;

            switch (longMemberName)
            {
            case "Windows.UI.Color.A":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "A", "Byte");
                    xamlMember.Getter = get_0_Color_A;
                    xamlMember.Setter = set_0_Color_A;
                }
                break;
            case "Windows.UI.Color.B":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "B", "Byte");
                    xamlMember.Getter = get_1_Color_B;
                    xamlMember.Setter = set_1_Color_B;
                }
                break;
            case "Windows.UI.Color.G":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "G", "Byte");
                    xamlMember.Getter = get_2_Color_G;
                    xamlMember.Setter = set_2_Color_G;
                }
                break;
            case "Windows.UI.Color.R":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Windows.UI.Color");
                    xamlMember = new XamlMember(this, "R", "Byte");
                    xamlMember.Getter = get_3_Color_R;
                    xamlMember.Setter = set_3_Color_R;
                }
                break;
            case "Fenvodex.Common.BooleanToVisibilityConverter.IsReversed":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Common.BooleanToVisibilityConverter");
                    xamlMember = new XamlMember(this, "IsReversed", "Boolean");
                    xamlMember.Getter = get_4_BooleanToVisibilityConverter_IsReversed;
                    xamlMember.Setter = set_4_BooleanToVisibilityConverter_IsReversed;
                }
                break;
            case "Fenvodex.Common.StringToVisibilityConverter.IsReversed":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Common.StringToVisibilityConverter");
                    xamlMember = new XamlMember(this, "IsReversed", "Boolean");
                    xamlMember.Getter = get_5_StringToVisibilityConverter_IsReversed;
                    xamlMember.Setter = set_5_StringToVisibilityConverter_IsReversed;
                }
                break;
            case "Fenvodex.Common.NonZeroToVisibilityConverter.IsReversed":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Common.NonZeroToVisibilityConverter");
                    xamlMember = new XamlMember(this, "IsReversed", "Boolean");
                    xamlMember.Getter = get_6_NonZeroToVisibilityConverter_IsReversed;
                    xamlMember.Setter = set_6_NonZeroToVisibilityConverter_IsReversed;
                }
                break;
            case "Fenvodex.Common.NullToVisibilityConverter.IsReversed":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Common.NullToVisibilityConverter");
                    xamlMember = new XamlMember(this, "IsReversed", "Boolean");
                    xamlMember.Getter = get_7_NullToVisibilityConverter_IsReversed;
                    xamlMember.Setter = set_7_NullToVisibilityConverter_IsReversed;
                }
                break;
            case "Fenvodex.Controls.RowTemplateSelector.TileRowTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.RowTemplateSelector");
                    xamlMember = new XamlMember(this, "TileRowTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_8_RowTemplateSelector_TileRowTemplate;
                    xamlMember.Setter = set_8_RowTemplateSelector_TileRowTemplate;
                }
                break;
            case "Fenvodex.Controls.RowTemplateSelector.ProfileHeaderTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.RowTemplateSelector");
                    xamlMember = new XamlMember(this, "ProfileHeaderTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_9_RowTemplateSelector_ProfileHeaderTemplate;
                    xamlMember.Setter = set_9_RowTemplateSelector_ProfileHeaderTemplate;
                }
                break;
            case "Fenvodex.Controls.VariableSizeGridListView.GroupedRowItemsSource":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.VariableSizeGridListView");
                    xamlMember = new XamlMember(this, "GroupedRowItemsSource", "Object");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_10_VariableSizeGridListView_GroupedRowItemsSource;
                    xamlMember.Setter = set_10_VariableSizeGridListView_GroupedRowItemsSource;
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.IsExpanded":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "IsExpanded", "Boolean");
                    xamlMember.Getter = get_11_PhoneFlyout_IsExpanded;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.IsLoaded":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "IsLoaded", "Boolean");
                    xamlMember.Getter = get_12_PhoneFlyout_IsLoaded;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.Edge":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "Edge", "Fenvodex.Views.PhoneFlyoutEdge");
                    xamlMember.Getter = get_13_PhoneFlyout_Edge;
                    xamlMember.Setter = set_13_PhoneFlyout_Edge;
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.ExpandedPeekDistance":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "ExpandedPeekDistance", "Double");
                    xamlMember.Getter = get_14_PhoneFlyout_ExpandedPeekDistance;
                    xamlMember.Setter = set_14_PhoneFlyout_ExpandedPeekDistance;
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.ExpandedBackgroundOpacity":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "ExpandedBackgroundOpacity", "Double");
                    xamlMember.Getter = get_15_PhoneFlyout_ExpandedBackgroundOpacity;
                    xamlMember.Setter = set_15_PhoneFlyout_ExpandedBackgroundOpacity;
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.CollapsedPeekDistance":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "CollapsedPeekDistance", "Double");
                    xamlMember.Getter = get_16_PhoneFlyout_CollapsedPeekDistance;
                    xamlMember.Setter = set_16_PhoneFlyout_CollapsedPeekDistance;
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.CollapsedBackgroundOpacity":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "CollapsedBackgroundOpacity", "Double");
                    xamlMember.Getter = get_17_PhoneFlyout_CollapsedBackgroundOpacity;
                    xamlMember.Setter = set_17_PhoneFlyout_CollapsedBackgroundOpacity;
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.RespectVisibleBounds":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "RespectVisibleBounds", "Boolean");
                    xamlMember.Getter = get_18_PhoneFlyout_RespectVisibleBounds;
                    xamlMember.Setter = set_18_PhoneFlyout_RespectVisibleBounds;
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.RootElement":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "RootElement", "Windows.UI.Xaml.Controls.Panel");
                    xamlMember.Getter = get_19_PhoneFlyout_RootElement;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyout.AppBarWasVisible":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyout");
                    xamlMember = new XamlMember(this, "AppBarWasVisible", "Boolean");
                    xamlMember.Getter = get_20_PhoneFlyout_AppBarWasVisible;
                    xamlMember.Setter = set_20_PhoneFlyout_AppBarWasVisible;
                }
                break;
            case "Fenvodex.Views.PhoneCreateFlyout.pendingEditedMagazine":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneCreateFlyout");
                    xamlMember = new XamlMember(this, "pendingEditedMagazine", "Fenvodex.Models.Magazine");
                    xamlMember.Getter = get_21_PhoneCreateFlyout_pendingEditedMagazine;
                    xamlMember.Setter = set_21_PhoneCreateFlyout_pendingEditedMagazine;
                }
                break;
            case "Fenvodex.Views.PhoneCreateFlyout.CategoryList":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneCreateFlyout");
                    xamlMember = new XamlMember(this, "CategoryList", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneFlyoutMagazineCategory>");
                    xamlMember.Getter = get_22_PhoneCreateFlyout_CategoryList;
                    xamlMember.Setter = set_22_PhoneCreateFlyout_CategoryList;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazineCategory.TextTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazineCategory");
                    xamlMember = new XamlMember(this, "TextTitle", "String");
                    xamlMember.Getter = get_23_PhoneFlyoutMagazineCategory_TextTitle;
                    xamlMember.Setter = set_23_PhoneFlyoutMagazineCategory_TextTitle;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazineCategory.Value":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazineCategory");
                    xamlMember = new XamlMember(this, "Value", "String");
                    xamlMember.Getter = get_24_PhoneFlyoutMagazineCategory_Value;
                    xamlMember.Setter = set_24_PhoneFlyoutMagazineCategory_Value;
                }
                break;
            case "Fenvodex.Views.PhoneInviteFlyout.Services":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneInviteFlyout");
                    xamlMember = new XamlMember(this, "Services", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneFlyoutService>");
                    xamlMember.Getter = get_25_PhoneInviteFlyout_Services;
                    xamlMember.Setter = set_25_PhoneInviteFlyout_Services;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutService.Service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutService");
                    xamlMember = new XamlMember(this, "Service", "String");
                    xamlMember.Getter = get_26_PhoneFlyoutService_Service;
                    xamlMember.Setter = set_26_PhoneFlyoutService_Service;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutService.IconGlyph":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutService");
                    xamlMember = new XamlMember(this, "IconGlyph", "String");
                    xamlMember.Getter = get_27_PhoneFlyoutService_IconGlyph;
                    xamlMember.Setter = set_27_PhoneFlyoutService_IconGlyph;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutService.IconColor":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutService");
                    xamlMember = new XamlMember(this, "IconColor", "String");
                    xamlMember.Getter = get_28_PhoneFlyoutService_IconColor;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutService.IsSelected":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutService");
                    xamlMember = new XamlMember(this, "IsSelected", "Boolean");
                    xamlMember.Getter = get_29_PhoneFlyoutService_IsSelected;
                    xamlMember.Setter = set_29_PhoneFlyoutService_IsSelected;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutService.Width":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutService");
                    xamlMember = new XamlMember(this, "Width", "Double");
                    xamlMember.Getter = get_30_PhoneFlyoutService_Width;
                    xamlMember.Setter = set_30_PhoneFlyoutService_Width;
                }
                break;
            case "Fenvodex.Views.PhoneTOCFlyout.ViewModel":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneTOCFlyout");
                    xamlMember = new XamlMember(this, "ViewModel", "Fenvodex.Common.ObservableDictionary");
                    xamlMember.Getter = get_31_PhoneTOCFlyout_ViewModel;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneTOCFlyout.Pivots":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneTOCFlyout");
                    xamlMember = new XamlMember(this, "Pivots", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneFlyoutPivot>");
                    xamlMember.Getter = get_32_PhoneTOCFlyout_Pivots;
                    xamlMember.Setter = set_32_PhoneTOCFlyout_Pivots;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.Header":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "Header", "String");
                    xamlMember.Getter = get_33_PhoneFlyoutPivot_Header;
                    xamlMember.Setter = set_33_PhoneFlyoutPivot_Header;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneFlyoutTile>");
                    xamlMember.Getter = get_34_PhoneFlyoutPivot_Tiles;
                    xamlMember.Setter = set_34_PhoneFlyoutPivot_Tiles;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.Size":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "Size", "Fenvodex.Views.PhoneFlyoutTile.Sizes");
                    xamlMember.Getter = get_35_PhoneFlyoutTile_Size;
                    xamlMember.Setter = set_35_PhoneFlyoutTile_Size;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.BackgroundImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "BackgroundImage", "System.Uri");
                    xamlMember.Getter = get_36_PhoneFlyoutTile_BackgroundImage;
                    xamlMember.Setter = set_36_PhoneFlyoutTile_BackgroundImage;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.BackgroundColor":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "BackgroundColor", "Windows.UI.Color");
                    xamlMember.Getter = get_37_PhoneFlyoutTile_BackgroundColor;
                    xamlMember.Setter = set_37_PhoneFlyoutTile_BackgroundColor;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.IconGlyph":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "IconGlyph", "String");
                    xamlMember.Getter = get_38_PhoneFlyoutTile_IconGlyph;
                    xamlMember.Setter = set_38_PhoneFlyoutTile_IconGlyph;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.TextTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "TextTitle", "String");
                    xamlMember.Getter = get_39_PhoneFlyoutTile_TextTitle;
                    xamlMember.Setter = set_39_PhoneFlyoutTile_TextTitle;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.TextSubtitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "TextSubtitle", "String");
                    xamlMember.Getter = get_40_PhoneFlyoutTile_TextSubtitle;
                    xamlMember.Setter = set_40_PhoneFlyoutTile_TextSubtitle;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.TextBottom":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "TextBottom", "String");
                    xamlMember.Getter = get_41_PhoneFlyoutTile_TextBottom;
                    xamlMember.Setter = set_41_PhoneFlyoutTile_TextBottom;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.NavigateRoute":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "NavigateRoute", "String");
                    xamlMember.Getter = get_42_PhoneFlyoutTile_NavigateRoute;
                    xamlMember.Setter = set_42_PhoneFlyoutTile_NavigateRoute;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.SectionID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "SectionID", "String");
                    xamlMember.Getter = get_43_PhoneFlyoutTile_SectionID;
                    xamlMember.Setter = set_43_PhoneFlyoutTile_SectionID;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.RowSpan":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "RowSpan", "Int32");
                    xamlMember.Getter = get_44_PhoneFlyoutTile_RowSpan;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.ColSpan":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "ColSpan", "Int32");
                    xamlMember.Getter = get_45_PhoneFlyoutTile_ColSpan;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.Width":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "Width", "Double");
                    xamlMember.Getter = get_46_PhoneFlyoutTile_Width;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.Height":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "Height", "Double");
                    xamlMember.Getter = get_47_PhoneFlyoutTile_Height;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.TileMargin":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "TileMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_48_PhoneFlyoutTile_TileMargin;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutTile.BackgroundImageVisible":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutTile");
                    xamlMember = new XamlMember(this, "BackgroundImageVisible", "Windows.UI.Xaml.Visibility");
                    xamlMember.Getter = get_49_PhoneFlyoutTile_BackgroundImageVisible;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.GroupedRowItemsSource":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "GroupedRowItemsSource", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Models.BaseModel>");
                    xamlMember.Getter = get_50_PhoneFlyoutPivot_GroupedRowItemsSource;
                    xamlMember.Setter = set_50_PhoneFlyoutPivot_GroupedRowItemsSource;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.ShowProfileHeader":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "ShowProfileHeader", "Boolean");
                    xamlMember.Getter = get_51_PhoneFlyoutPivot_ShowProfileHeader;
                    xamlMember.Setter = set_51_PhoneFlyoutPivot_ShowProfileHeader;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.UserName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "UserName", "String");
                    xamlMember.Getter = get_52_PhoneFlyoutPivot_UserName;
                    xamlMember.Setter = set_52_PhoneFlyoutPivot_UserName;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.UserDescription":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "UserDescription", "String");
                    xamlMember.Getter = get_53_PhoneFlyoutPivot_UserDescription;
                    xamlMember.Setter = set_53_PhoneFlyoutPivot_UserDescription;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.UserAvatarUrl":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "UserAvatarUrl", "String");
                    xamlMember.Getter = get_54_PhoneFlyoutPivot_UserAvatarUrl;
                    xamlMember.Setter = set_54_PhoneFlyoutPivot_UserAvatarUrl;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.ColWidth":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "ColWidth", "Double");
                    xamlMember.Getter = get_55_PhoneFlyoutPivot_ColWidth;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.RowHeight":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "RowHeight", "Double");
                    xamlMember.Getter = get_56_PhoneFlyoutPivot_RowHeight;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutPivot.GridMargin":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutPivot");
                    xamlMember = new XamlMember(this, "GridMargin", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_57_PhoneFlyoutPivot_GridMargin;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneTOCFlyout.UserName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneTOCFlyout");
                    xamlMember = new XamlMember(this, "UserName", "String");
                    xamlMember.Getter = get_58_PhoneTOCFlyout_UserName;
                    xamlMember.Setter = set_58_PhoneTOCFlyout_UserName;
                }
                break;
            case "Fenvodex.Views.PhoneTOCFlyout.UserDescription":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneTOCFlyout");
                    xamlMember = new XamlMember(this, "UserDescription", "String");
                    xamlMember.Getter = get_59_PhoneTOCFlyout_UserDescription;
                    xamlMember.Setter = set_59_PhoneTOCFlyout_UserDescription;
                }
                break;
            case "Fenvodex.Views.PhoneTOCFlyout.UserAvatarUrl":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneTOCFlyout");
                    xamlMember = new XamlMember(this, "UserAvatarUrl", "String");
                    xamlMember.Getter = get_60_PhoneTOCFlyout_UserAvatarUrl;
                    xamlMember.Setter = set_60_PhoneTOCFlyout_UserAvatarUrl;
                }
                break;
            case "Fenvodex.Views.PhoneSearchFlyout.GridItems":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchFlyout");
                    xamlMember = new XamlMember(this, "GridItems", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneFlyoutTile>");
                    xamlMember.Getter = get_61_PhoneSearchFlyout_GridItems;
                    xamlMember.Setter = set_61_PhoneSearchFlyout_GridItems;
                }
                break;
            case "Fenvodex.Views.PhoneSearchFlyout.SearchResultsModels":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchFlyout");
                    xamlMember = new XamlMember(this, "SearchResultsModels", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneSearchResult>");
                    xamlMember.Getter = get_62_PhoneSearchFlyout_SearchResultsModels;
                    xamlMember.Setter = set_62_PhoneSearchFlyout_SearchResultsModels;
                }
                break;
            case "Fenvodex.Views.PhoneSearchResult.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchResult");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_63_PhoneSearchResult_Title;
                    xamlMember.Setter = set_63_PhoneSearchResult_Title;
                }
                break;
            case "Fenvodex.Views.PhoneSearchResult.Subtitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchResult");
                    xamlMember = new XamlMember(this, "Subtitle", "String");
                    xamlMember.Getter = get_64_PhoneSearchResult_Subtitle;
                    xamlMember.Setter = set_64_PhoneSearchResult_Subtitle;
                }
                break;
            case "Fenvodex.Views.PhoneSearchResult.ImageURL":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchResult");
                    xamlMember = new XamlMember(this, "ImageURL", "System.Uri");
                    xamlMember.Getter = get_65_PhoneSearchResult_ImageURL;
                    xamlMember.Setter = set_65_PhoneSearchResult_ImageURL;
                }
                break;
            case "Fenvodex.Views.PhoneSearchResult.NavigateRoute":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchResult");
                    xamlMember = new XamlMember(this, "NavigateRoute", "String");
                    xamlMember.Getter = get_66_PhoneSearchResult_NavigateRoute;
                    xamlMember.Setter = set_66_PhoneSearchResult_NavigateRoute;
                }
                break;
            case "Fenvodex.Views.PhoneSearchResult.SectionID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchResult");
                    xamlMember = new XamlMember(this, "SectionID", "String");
                    xamlMember.Getter = get_67_PhoneSearchResult_SectionID;
                    xamlMember.Setter = set_67_PhoneSearchResult_SectionID;
                }
                break;
            case "Fenvodex.Views.PhoneSearchResult.ShowSpinner":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchResult");
                    xamlMember = new XamlMember(this, "ShowSpinner", "Boolean");
                    xamlMember.Getter = get_68_PhoneSearchResult_ShowSpinner;
                    xamlMember.Setter = set_68_PhoneSearchResult_ShowSpinner;
                }
                break;
            case "Fenvodex.Views.PhoneSearchResult.ShowImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneSearchResult");
                    xamlMember = new XamlMember(this, "ShowImage", "Boolean");
                    xamlMember.Getter = get_69_PhoneSearchResult_ShowImage;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.SourceUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "SourceUri", "System.Uri");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_70_FenvodexImage_SourceUri;
                    xamlMember.Setter = set_70_FenvodexImage_SourceUri;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.BackgroundBrush":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "BackgroundBrush", "Windows.UI.Xaml.Media.Brush");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_71_FenvodexImage_BackgroundBrush;
                    xamlMember.Setter = set_71_FenvodexImage_BackgroundBrush;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.IsRounded":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "IsRounded", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_72_FenvodexImage_IsRounded;
                    xamlMember.Setter = set_72_FenvodexImage_IsRounded;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.Stretch":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "Stretch", "Windows.UI.Xaml.Media.Stretch");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_73_FenvodexImage_Stretch;
                    xamlMember.Setter = set_73_FenvodexImage_Stretch;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.SourceFile":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "SourceFile", "Windows.Storage.StorageFile");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_74_FenvodexImage_SourceFile;
                    xamlMember.Setter = set_74_FenvodexImage_SourceFile;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.SourceImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "SourceImage", "Fenvodex.Models.Image");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_75_FenvodexImage_SourceImage;
                    xamlMember.Setter = set_75_FenvodexImage_SourceImage;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.SourcePreferredSize":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "SourcePreferredSize", "Fenvodex.Controls.FenvodexImage.PreferredSize");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_76_FenvodexImage_SourcePreferredSize;
                    xamlMember.Setter = set_76_FenvodexImage_SourcePreferredSize;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.ShouldResize":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "ShouldResize", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_77_FenvodexImage_ShouldResize;
                    xamlMember.Setter = set_77_FenvodexImage_ShouldResize;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.ShouldCrop":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "ShouldCrop", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_78_FenvodexImage_ShouldCrop;
                    xamlMember.Setter = set_78_FenvodexImage_ShouldCrop;
                }
                break;
            case "Fenvodex.Controls.FenvodexImage.FormatPNG":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImage");
                    xamlMember = new XamlMember(this, "FormatPNG", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_79_FenvodexImage_FormatPNG;
                    xamlMember.Setter = set_79_FenvodexImage_FormatPNG;
                }
                break;
            case "Fenvodex.Views.AccountSectionListPage.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.AccountSectionListPage");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.AccountSectionTile>");
                    xamlMember.Getter = get_80_AccountSectionListPage_Tiles;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountSectionTile.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountSectionTile");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_81_AccountSectionTile_Title;
                    xamlMember.Setter = set_81_AccountSectionTile_Title;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountSectionTile.Description":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountSectionTile");
                    xamlMember = new XamlMember(this, "Description", "String");
                    xamlMember.Getter = get_82_AccountSectionTile_Description;
                    xamlMember.Setter = set_82_AccountSectionTile_Description;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountSectionTile.IsFollowing":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountSectionTile");
                    xamlMember = new XamlMember(this, "IsFollowing", "Boolean");
                    xamlMember.Getter = get_83_AccountSectionTile_IsFollowing;
                    xamlMember.Setter = set_83_AccountSectionTile_IsFollowing;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountSectionTile.ShowFollowButton":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountSectionTile");
                    xamlMember = new XamlMember(this, "ShowFollowButton", "Boolean");
                    xamlMember.Getter = get_84_AccountSectionTile_ShowFollowButton;
                    xamlMember.Setter = set_84_AccountSectionTile_ShowFollowButton;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountSectionTile.Service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountSectionTile");
                    xamlMember = new XamlMember(this, "Service", "String");
                    xamlMember.Getter = get_85_AccountSectionTile_Service;
                    xamlMember.Setter = set_85_AccountSectionTile_Service;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountSectionTile.PageKey":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountSectionTile");
                    xamlMember = new XamlMember(this, "PageKey", "String");
                    xamlMember.Getter = get_86_AccountSectionTile_PageKey;
                    xamlMember.Setter = set_86_AccountSectionTile_PageKey;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountSectionTile.Image":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountSectionTile");
                    xamlMember = new XamlMember(this, "Image", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_87_AccountSectionTile_Image;
                    xamlMember.Setter = set_87_AccountSectionTile_Image;
                }
                break;
            case "Fenvodex.Views.HomeFeed.BaseImageTile.DisplayImageUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile");
                    xamlMember = new XamlMember(this, "DisplayImageUri", "System.Uri");
                    xamlMember.Getter = get_88_BaseImageTile_DisplayImageUri;
                    xamlMember.Setter = set_88_BaseImageTile_DisplayImageUri;
                }
                break;
            case "Fenvodex.Views.HomeFeed.BaseTile.DisplayTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTile");
                    xamlMember = new XamlMember(this, "DisplayTitle", "String");
                    xamlMember.Getter = get_89_BaseTile_DisplayTitle;
                    xamlMember.Setter = set_89_BaseTile_DisplayTitle;
                }
                break;
            case "Fenvodex.Views.HomeFeed.BaseTile.DisplayDescription":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTile");
                    xamlMember = new XamlMember(this, "DisplayDescription", "String");
                    xamlMember.Getter = get_90_BaseTile_DisplayDescription;
                    xamlMember.Setter = set_90_BaseTile_DisplayDescription;
                }
                break;
            case "Fenvodex.Views.HomeFeed.BaseTile.RemoteID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTile");
                    xamlMember = new XamlMember(this, "RemoteID", "String");
                    xamlMember.Getter = get_91_BaseTile_RemoteID;
                    xamlMember.Setter = set_91_BaseTile_RemoteID;
                }
                break;
            case "Fenvodex.Views.BugReportPage.IsInternal":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.BugReportPage");
                    xamlMember = new XamlMember(this, "IsInternal", "Boolean");
                    xamlMember.Getter = get_92_BugReportPage_IsInternal;
                    xamlMember.Setter = set_92_BugReportPage_IsInternal;
                }
                break;
            case "Fenvodex.Views.DetailPage.Item":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.DetailPage");
                    xamlMember = new XamlMember(this, "Item", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_93_DetailPage_Item;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.IsLoading":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "IsLoading", "Boolean");
                    xamlMember.Getter = get_94_CommentsPage_IsLoading;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.IsFailed":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "IsFailed", "Boolean");
                    xamlMember.Getter = get_95_CommentsPage_IsFailed;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.IsStatus":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "IsStatus", "Boolean");
                    xamlMember.Getter = get_96_CommentsPage_IsStatus;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.Comments":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "Comments", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Models.CommentaryItem>");
                    xamlMember.Getter = get_97_CommentsPage_Comments;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.id":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "id", "String");
                    xamlMember.Getter = get_98_CommentaryItem_id;
                    xamlMember.Setter = set_98_CommentaryItem_id;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "type", "String");
                    xamlMember.Getter = get_99_CommentaryItem_type;
                    xamlMember.Setter = set_99_CommentaryItem_type;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "service", "String");
                    xamlMember.Getter = get_100_CommentaryItem_service;
                    xamlMember.Setter = set_100_CommentaryItem_service;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.authorDisplayName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "authorDisplayName", "String");
                    xamlMember.Getter = get_101_CommentaryItem_authorDisplayName;
                    xamlMember.Setter = set_101_CommentaryItem_authorDisplayName;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.authorUsername":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "authorUsername", "String");
                    xamlMember.Getter = get_102_CommentaryItem_authorUsername;
                    xamlMember.Setter = set_102_CommentaryItem_authorUsername;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.userid":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "userid", "String");
                    xamlMember.Getter = get_103_CommentaryItem_userid;
                    xamlMember.Setter = set_103_CommentaryItem_userid;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.text":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "text", "String");
                    xamlMember.Getter = get_104_CommentaryItem_text;
                    xamlMember.Setter = set_104_CommentaryItem_text;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.dateCreated":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "dateCreated", "System.Nullable`1<Int64>");
                    xamlMember.Getter = get_105_CommentaryItem_dateCreated;
                    xamlMember.Setter = set_105_CommentaryItem_dateCreated;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.authorImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "authorImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_106_CommentaryItem_authorImage;
                    xamlMember.Setter = set_106_CommentaryItem_authorImage;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.sectionLinks":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "sectionLinks", "System.Collections.Generic.IList`1<Fenvodex.Models.SectionLink>");
                    xamlMember.Getter = get_107_CommentaryItem_sectionLinks;
                    xamlMember.Setter = set_107_CommentaryItem_sectionLinks;
                }
                break;
            case "Fenvodex.Models.SectionLink.type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "type", "String");
                    xamlMember.Getter = get_108_SectionLink_type;
                    xamlMember.Setter = set_108_SectionLink_type;
                }
                break;
            case "Fenvodex.Models.SectionLink.service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "service", "String");
                    xamlMember.Getter = get_109_SectionLink_service;
                    xamlMember.Setter = set_109_SectionLink_service;
                }
                break;
            case "Fenvodex.Models.SectionLink.remoteid":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "remoteid", "String");
                    xamlMember.Getter = get_110_SectionLink_remoteid;
                    xamlMember.Setter = set_110_SectionLink_remoteid;
                }
                break;
            case "Fenvodex.Models.SectionLink.title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "title", "String");
                    xamlMember.Getter = get_111_SectionLink_title;
                    xamlMember.Setter = set_111_SectionLink_title;
                }
                break;
            case "Fenvodex.Models.SectionLink.referringText":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "referringText", "String");
                    xamlMember.Getter = get_112_SectionLink_referringText;
                    xamlMember.Setter = set_112_SectionLink_referringText;
                }
                break;
            case "Fenvodex.Models.SectionLink.linkType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "linkType", "String");
                    xamlMember.Getter = get_113_SectionLink_linkType;
                    xamlMember.Setter = set_113_SectionLink_linkType;
                }
                break;
            case "Fenvodex.Models.SectionLink.image":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "image", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_114_SectionLink_image;
                    xamlMember.Setter = set_114_SectionLink_image;
                }
                break;
            case "Fenvodex.Models.SectionLink.userID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "userID", "String");
                    xamlMember.Getter = get_115_SectionLink_userID;
                    xamlMember.Setter = set_115_SectionLink_userID;
                }
                break;
            case "Fenvodex.Models.SectionLink.username":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.SectionLink");
                    xamlMember = new XamlMember(this, "username", "String");
                    xamlMember.Getter = get_116_SectionLink_username;
                    xamlMember.Setter = set_116_SectionLink_username;
                }
                break;
            case "Fenvodex.Models.CommentaryItem.AuthorSectionLink":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "AuthorSectionLink", "Fenvodex.Models.SectionLink");
                    xamlMember.Getter = get_117_CommentaryItem_AuthorSectionLink;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.MagazineSectionLink":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "MagazineSectionLink", "Fenvodex.Models.SectionLink");
                    xamlMember.Getter = get_118_CommentaryItem_MagazineSectionLink;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.AuthorAvatarUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "AuthorAvatarUri", "System.Uri");
                    xamlMember.Getter = get_119_CommentaryItem_AuthorAvatarUri;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.AuthorRemoteId":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "AuthorRemoteId", "String");
                    xamlMember.Getter = get_120_CommentaryItem_AuthorRemoteId;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.DisplayDate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "DisplayDate", "String");
                    xamlMember.Getter = get_121_CommentaryItem_DisplayDate;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.MagazineImageUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "MagazineImageUri", "System.Uri");
                    xamlMember.Getter = get_122_CommentaryItem_MagazineImageUri;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.MagazineTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "MagazineTitle", "String");
                    xamlMember.Getter = get_123_CommentaryItem_MagazineTitle;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.CommentaryItem.MagazineByline":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.CommentaryItem");
                    xamlMember = new XamlMember(this, "MagazineByline", "String");
                    xamlMember.Getter = get_124_CommentaryItem_MagazineByline;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.Likes":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "Likes", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Models.CommentaryItem>");
                    xamlMember.Getter = get_125_CommentsPage_Likes;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.Flips":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "Flips", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Models.CommentaryItem>");
                    xamlMember.Getter = get_126_CommentsPage_Flips;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.UserAvatarUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "UserAvatarUri", "System.Uri");
                    xamlMember.Getter = get_127_CommentsPage_UserAvatarUri;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CommentsPage.TextToDisplay":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CommentsPage");
                    xamlMember = new XamlMember(this, "TextToDisplay", "String");
                    xamlMember.Getter = get_128_CommentsPage_TextToDisplay;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.ContentGuidePage.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.ContentGuidePage");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.ContentGuideCategoryTile>");
                    xamlMember.Getter = get_129_ContentGuidePage_Tiles;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.ContentGuideCategoryTile.GroupId":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.ContentGuideCategoryTile");
                    xamlMember = new XamlMember(this, "GroupId", "String");
                    xamlMember.Getter = get_130_ContentGuideCategoryTile_GroupId;
                    xamlMember.Setter = set_130_ContentGuideCategoryTile_GroupId;
                }
                break;
            case "Fenvodex.Views.HomeFeed.ContentGuideListView.ShowContentGuideSettings":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.ContentGuideListView");
                    xamlMember = new XamlMember(this, "ShowContentGuideSettings", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_131_ContentGuideListView_ShowContentGuideSettings;
                    xamlMember.Setter = set_131_ContentGuideListView_ShowContentGuideSettings;
                }
                break;
            case "Fenvodex.Controls.FenvodexImageParent.ShouldShowImages":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent");
                    xamlMember = new XamlMember(this, "ShouldShowImages", "Boolean");
                    xamlMember.Getter = get_132_FenvodexImageParent_ShouldShowImages;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.FindPeopleView.Groups":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FindPeopleView");
                    xamlMember = new XamlMember(this, "Groups", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.FollowTileGroup>");
                    xamlMember.Getter = get_133_FindPeopleView_Groups;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTileGroup.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTileGroup");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.FollowTile>");
                    xamlMember.Getter = get_134_FollowTileGroup_Tiles;
                    xamlMember.Setter = set_134_FollowTileGroup_Tiles;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.IsFollowing":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "IsFollowing", "Boolean");
                    xamlMember.Getter = get_135_FollowTile_IsFollowing;
                    xamlMember.Setter = set_135_FollowTile_IsFollowing;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.ShowFollowButton":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "ShowFollowButton", "Boolean");
                    xamlMember.Getter = get_136_FollowTile_ShowFollowButton;
                    xamlMember.Setter = set_136_FollowTile_ShowFollowButton;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_137_FollowTile_Title;
                    xamlMember.Setter = set_137_FollowTile_Title;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.Description":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "Description", "String");
                    xamlMember.Getter = get_138_FollowTile_Description;
                    xamlMember.Setter = set_138_FollowTile_Description;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.UserName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "UserName", "String");
                    xamlMember.Getter = get_139_FollowTile_UserName;
                    xamlMember.Setter = set_139_FollowTile_UserName;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.Type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "Type", "String");
                    xamlMember.Getter = get_140_FollowTile_Type;
                    xamlMember.Setter = set_140_FollowTile_Type;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.Service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "Service", "String");
                    xamlMember.Getter = get_141_FollowTile_Service;
                    xamlMember.Setter = set_141_FollowTile_Service;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.UserId":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "UserId", "String");
                    xamlMember.Getter = get_142_FollowTile_UserId;
                    xamlMember.Setter = set_142_FollowTile_UserId;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.LinkType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "LinkType", "String");
                    xamlMember.Getter = get_143_FollowTile_LinkType;
                    xamlMember.Setter = set_143_FollowTile_LinkType;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.FeedType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "FeedType", "String");
                    xamlMember.Getter = get_144_FollowTile_FeedType;
                    xamlMember.Setter = set_144_FollowTile_FeedType;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowTile.Image":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowTile");
                    xamlMember = new XamlMember(this, "Image", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_145_FollowTile_Image;
                    xamlMember.Setter = set_145_FollowTile_Image;
                }
                break;
            case "Fenvodex.Views.HomeFeed.BaseTileGroup.DisplayTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTileGroup");
                    xamlMember = new XamlMember(this, "DisplayTitle", "String");
                    xamlMember.Getter = get_146_BaseTileGroup_DisplayTitle;
                    xamlMember.Setter = set_146_BaseTileGroup_DisplayTitle;
                }
                break;
            case "Fenvodex.Views.FindPeopleView.ParentPivot":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FindPeopleView");
                    xamlMember = new XamlMember(this, "ParentPivot", "Fenvodex.Views.FindPeoplePagePivot");
                    xamlMember.Getter = get_147_FindPeopleView_ParentPivot;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.FindPeopleView.Service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FindPeopleView");
                    xamlMember = new XamlMember(this, "Service", "String");
                    xamlMember.Getter = get_148_FindPeopleView_Service;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.FindPeoplePage.Pivots":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FindPeoplePage");
                    xamlMember = new XamlMember(this, "Pivots", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.FindPeoplePagePivot>");
                    xamlMember.Getter = get_149_FindPeoplePage_Pivots;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.FindPeoplePagePivot.Service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FindPeoplePagePivot");
                    xamlMember = new XamlMember(this, "Service", "String");
                    xamlMember.Getter = get_150_FindPeoplePagePivot_Service;
                    xamlMember.Setter = set_150_FindPeoplePagePivot_Service;
                }
                break;
            case "Fenvodex.Views.FindPeoplePagePivot.DefaultGroupTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FindPeoplePagePivot");
                    xamlMember = new XamlMember(this, "DefaultGroupTitle", "String");
                    xamlMember.Getter = get_151_FindPeoplePagePivot_DefaultGroupTitle;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.FindPeoplePagePivot.TabBarImageUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FindPeoplePagePivot");
                    xamlMember = new XamlMember(this, "TabBarImageUri", "System.Uri");
                    xamlMember.Getter = get_152_FindPeoplePagePivot_TabBarImageUri;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.FollowersPage.Groups":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.FollowersPage");
                    xamlMember = new XamlMember(this, "Groups", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.FollowTileGroup>");
                    xamlMember.Getter = get_153_FollowersPage_Groups;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountTOCView.Groups":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountTOCView");
                    xamlMember = new XamlMember(this, "Groups", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.AccountTOCTileGroup>");
                    xamlMember.Getter = get_154_AccountTOCView_Groups;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountTOCTileGroup.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountTOCTileGroup");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.AccountTOCTile>");
                    xamlMember.Getter = get_155_AccountTOCTileGroup_Tiles;
                    xamlMember.Setter = set_155_AccountTOCTileGroup_Tiles;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountTOCTile.IsRounded":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountTOCTile");
                    xamlMember = new XamlMember(this, "IsRounded", "Boolean");
                    xamlMember.Getter = get_156_AccountTOCTile_IsRounded;
                    xamlMember.Setter = set_156_AccountTOCTile_IsRounded;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AccountTOCTile.Service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AccountTOCTile");
                    xamlMember = new XamlMember(this, "Service", "String");
                    xamlMember.Getter = get_157_AccountTOCTile_Service;
                    xamlMember.Setter = set_157_AccountTOCTile_Service;
                }
                break;
            case "Fenvodex.Views.HomeFeed.AllTOCView.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.AllTOCView");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.BaseImageTile>");
                    xamlMember.Getter = get_158_AllTOCView_Tiles;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_159_ContentGuideListViewItemTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_159_ContentGuideListViewItemTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector.BrickItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "BrickItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_160_ContentGuideListViewItemTemplateSelector_BrickItemTemplate;
                    xamlMember.Setter = set_160_ContentGuideListViewItemTemplateSelector_BrickItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector.FollowItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "FollowItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_161_ContentGuideListViewItemTemplateSelector_FollowItemTemplate;
                    xamlMember.Setter = set_161_ContentGuideListViewItemTemplateSelector_FollowItemTemplate;
                }
                break;
            case "Fenvodex.Controls.CoverView.IsOpen":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.CoverView");
                    xamlMember = new XamlMember(this, "IsOpen", "Boolean");
                    xamlMember.Getter = get_162_CoverView_IsOpen;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.CoverStoriesCoverView.Item":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.CoverStoriesCoverView");
                    xamlMember = new XamlMember(this, "Item", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_163_CoverStoriesCoverView_Item;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_164_FollowingViewPageTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_164_FollowingViewPageTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector.AllPageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "AllPageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_165_FollowingViewPageTemplateSelector_AllPageTemplate;
                    xamlMember.Setter = set_165_FollowingViewPageTemplateSelector_AllPageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector.PeoplePageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "PeoplePageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_166_FollowingViewPageTemplateSelector_PeoplePageTemplate;
                    xamlMember.Setter = set_166_FollowingViewPageTemplateSelector_PeoplePageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector.TopicsPageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "TopicsPageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_167_FollowingViewPageTemplateSelector_TopicsPageTemplate;
                    xamlMember.Setter = set_167_FollowingViewPageTemplateSelector_TopicsPageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector.AccountsPageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "AccountsPageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_168_FollowingViewPageTemplateSelector_AccountsPageTemplate;
                    xamlMember.Setter = set_168_FollowingViewPageTemplateSelector_AccountsPageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicTOCView.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicTOCView");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.BaseImageTile>");
                    xamlMember.Getter = get_169_TopicTOCView_Tiles;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.PeopleTOCView.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.PeopleTOCView");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.BaseImageTile>");
                    xamlMember.Getter = get_170_PeopleTOCView_Tiles;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingView.Pages":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingView");
                    xamlMember = new XamlMember(this, "Pages", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.FollowingViewPage>");
                    xamlMember.Getter = get_171_FollowingView_Pages;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingViewPage.Type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingViewPage");
                    xamlMember = new XamlMember(this, "Type", "Fenvodex.Views.HomeFeed.FollowingViewPage.PageType");
                    xamlMember.Getter = get_172_FollowingViewPage_Type;
                    xamlMember.Setter = set_172_FollowingViewPage_Type;
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingViewPage.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingViewPage");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_173_FollowingViewPage_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.FollowingView.ParentPivot":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.FollowingView");
                    xamlMember = new XamlMember(this, "ParentPivot", "Fenvodex.Views.HomeFeed.HomePagePivot");
                    xamlMember.Getter = get_174_FollowingView_ParentPivot;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_175_HomePagePivotTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_175_HomePagePivotTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector.CoverStoriesPageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector");
                    xamlMember = new XamlMember(this, "CoverStoriesPageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_176_HomePagePivotTemplateSelector_CoverStoriesPageTemplate;
                    xamlMember.Setter = set_176_HomePagePivotTemplateSelector_CoverStoriesPageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector.FollowingPageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector");
                    xamlMember = new XamlMember(this, "FollowingPageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_177_HomePagePivotTemplateSelector_FollowingPageTemplate;
                    xamlMember.Setter = set_177_HomePagePivotTemplateSelector_FollowingPageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector.SearchPageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector");
                    xamlMember = new XamlMember(this, "SearchPageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_178_HomePagePivotTemplateSelector_SearchPageTemplate;
                    xamlMember.Setter = set_178_HomePagePivotTemplateSelector_SearchPageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector.NotificationsPageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector");
                    xamlMember = new XamlMember(this, "NotificationsPageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_179_HomePagePivotTemplateSelector_NotificationsPageTemplate;
                    xamlMember.Setter = set_179_HomePagePivotTemplateSelector_NotificationsPageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector.ProfilePageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivotTemplateSelector");
                    xamlMember = new XamlMember(this, "ProfilePageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_180_HomePagePivotTemplateSelector_ProfilePageTemplate;
                    xamlMember.Setter = set_180_HomePagePivotTemplateSelector_ProfilePageTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.ProfileView.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.ProfileView");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.UserMagazineTile>");
                    xamlMember.Getter = get_181_ProfileView_Tiles;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.IconGlyph":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "IconGlyph", "String");
                    xamlMember.Getter = get_182_UserMagazineTile_IconGlyph;
                    xamlMember.Setter = set_182_UserMagazineTile_IconGlyph;
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.IsFollowing":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "IsFollowing", "Boolean");
                    xamlMember.Getter = get_183_UserMagazineTile_IsFollowing;
                    xamlMember.Setter = set_183_UserMagazineTile_IsFollowing;
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_184_UserMagazineTile_Title;
                    xamlMember.Setter = set_184_UserMagazineTile_Title;
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.Description":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "Description", "String");
                    xamlMember.Getter = get_185_UserMagazineTile_Description;
                    xamlMember.Setter = set_185_UserMagazineTile_Description;
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.FeedType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "FeedType", "String");
                    xamlMember.Getter = get_186_UserMagazineTile_FeedType;
                    xamlMember.Setter = set_186_UserMagazineTile_FeedType;
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.AuthorDisplayName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "AuthorDisplayName", "String");
                    xamlMember.Getter = get_187_UserMagazineTile_AuthorDisplayName;
                    xamlMember.Setter = set_187_UserMagazineTile_AuthorDisplayName;
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.Image":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "Image", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_188_UserMagazineTile_Image;
                    xamlMember.Setter = set_188_UserMagazineTile_Image;
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTile.AuthorImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTile");
                    xamlMember = new XamlMember(this, "AuthorImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_189_UserMagazineTile_AuthorImage;
                    xamlMember.Setter = set_189_UserMagazineTile_AuthorImage;
                }
                break;
            case "Fenvodex.Views.HomeFeed.NotificationView.ParentPivot":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.NotificationView");
                    xamlMember = new XamlMember(this, "ParentPivot", "Fenvodex.Views.HomeFeed.HomePagePivot");
                    xamlMember.Getter = get_190_NotificationView_ParentPivot;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.NotificationView.Pages":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.NotificationView");
                    xamlMember = new XamlMember(this, "Pages", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.NotificationViewPage>");
                    xamlMember.Getter = get_191_NotificationView_Pages;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.NotificationViewPage.Type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.NotificationViewPage");
                    xamlMember = new XamlMember(this, "Type", "Fenvodex.Views.HomeFeed.NotificationViewPage.PageType");
                    xamlMember.Getter = get_192_NotificationViewPage_Type;
                    xamlMember.Setter = set_192_NotificationViewPage_Type;
                }
                break;
            case "Fenvodex.Views.HomeFeed.NotificationViewPage.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.NotificationViewPage");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_193_NotificationViewPage_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchView.CurrentSearchQuery":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchView");
                    xamlMember = new XamlMember(this, "CurrentSearchQuery", "String");
                    xamlMember.Getter = get_194_SearchView_CurrentSearchQuery;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchView.CurrentSearchResponse":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchView");
                    xamlMember = new XamlMember(this, "CurrentSearchResponse", "Fenvodex.Data.SearchResponse");
                    xamlMember.Getter = get_195_SearchView_CurrentSearchResponse;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchView.Groups":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchView");
                    xamlMember = new XamlMember(this, "Groups", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.SearchResultTileGroup>");
                    xamlMember.Getter = get_196_SearchView_Groups;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTileGroup.Category":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTileGroup");
                    xamlMember = new XamlMember(this, "Category", "String");
                    xamlMember.Getter = get_197_SearchResultTileGroup_Category;
                    xamlMember.Setter = set_197_SearchResultTileGroup_Category;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTileGroup.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTileGroup");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.SearchResultTile>");
                    xamlMember.Getter = get_198_SearchResultTileGroup_Tiles;
                    xamlMember.Setter = set_198_SearchResultTileGroup_Tiles;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTile.Type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTile");
                    xamlMember = new XamlMember(this, "Type", "Fenvodex.Views.HomeFeed.SearchResultTile.ItemType");
                    xamlMember.Getter = get_199_SearchResultTile_Type;
                    xamlMember.Setter = set_199_SearchResultTile_Type;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTile.Topics":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTile");
                    xamlMember = new XamlMember(this, "Topics", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.BaseTile>");
                    xamlMember.Getter = get_200_SearchResultTile_Topics;
                    xamlMember.Setter = set_200_SearchResultTile_Topics;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTile.IsLoading":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTile");
                    xamlMember = new XamlMember(this, "IsLoading", "Boolean");
                    xamlMember.Getter = get_201_SearchResultTile_IsLoading;
                    xamlMember.Setter = set_201_SearchResultTile_IsLoading;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTile.SeeMoreQuery":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTile");
                    xamlMember = new XamlMember(this, "SeeMoreQuery", "String");
                    xamlMember.Getter = get_202_SearchResultTile_SeeMoreQuery;
                    xamlMember.Setter = set_202_SearchResultTile_SeeMoreQuery;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTile.AuthorInfo":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTile");
                    xamlMember = new XamlMember(this, "AuthorInfo", "String");
                    xamlMember.Getter = get_203_SearchResultTile_AuthorInfo;
                    xamlMember.Setter = set_203_SearchResultTile_AuthorInfo;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SearchResultTile.Metrics":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SearchResultTile");
                    xamlMember = new XamlMember(this, "Metrics", "String");
                    xamlMember.Getter = get_204_SearchResultTile_Metrics;
                    xamlMember.Setter = set_204_SearchResultTile_Metrics;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionView.ShowHeader":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionView");
                    xamlMember = new XamlMember(this, "ShowHeader", "Boolean");
                    xamlMember.SetIsDependencyProperty();
                    xamlMember.Getter = get_205_SectionView_ShowHeader;
                    xamlMember.Setter = set_205_SectionView_ShowHeader;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionView.ItemsSource":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionView");
                    xamlMember = new XamlMember(this, "ItemsSource", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Models.Item>");
                    xamlMember.Getter = get_206_SectionView_ItemsSource;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.id":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "id", "String");
                    xamlMember.Getter = get_207_Item_id;
                    xamlMember.Setter = set_207_Item_id;
                }
                break;
            case "Fenvodex.Models.Item.groupId":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "groupId", "String");
                    xamlMember.Getter = get_208_Item_groupId;
                    xamlMember.Setter = set_208_Item_groupId;
                }
                break;
            case "Fenvodex.Models.Item.hashCode":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "hashCode", "System.Nullable`1<Int64>");
                    xamlMember.Getter = get_209_Item_hashCode;
                    xamlMember.Setter = set_209_Item_hashCode;
                }
                break;
            case "Fenvodex.Models.Item.type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "type", "String");
                    xamlMember.Getter = get_210_Item_type;
                    xamlMember.Setter = set_210_Item_type;
                }
                break;
            case "Fenvodex.Models.Item.feedType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "feedType", "String");
                    xamlMember.Getter = get_211_Item_feedType;
                    xamlMember.Setter = set_211_Item_feedType;
                }
                break;
            case "Fenvodex.Models.Item.sidebarType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "sidebarType", "String");
                    xamlMember.Getter = get_212_Item_sidebarType;
                    xamlMember.Setter = set_212_Item_sidebarType;
                }
                break;
            case "Fenvodex.Models.Item.usageType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "usageType", "String");
                    xamlMember.Getter = get_213_Item_usageType;
                    xamlMember.Setter = set_213_Item_usageType;
                }
                break;
            case "Fenvodex.Models.Item.sourceURL":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "sourceURL", "String");
                    xamlMember.Getter = get_214_Item_sourceURL;
                    xamlMember.Setter = set_214_Item_sourceURL;
                }
                break;
            case "Fenvodex.Models.Item.userid":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "userid", "String");
                    xamlMember.Getter = get_215_Item_userid;
                    xamlMember.Setter = set_215_Item_userid;
                }
                break;
            case "Fenvodex.Models.Item.service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "service", "String");
                    xamlMember.Getter = get_216_Item_service;
                    xamlMember.Setter = set_216_Item_service;
                }
                break;
            case "Fenvodex.Models.Item.remoteServiceItemID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "remoteServiceItemID", "String");
                    xamlMember.Getter = get_217_Item_remoteServiceItemID;
                    xamlMember.Setter = set_217_Item_remoteServiceItemID;
                }
                break;
            case "Fenvodex.Models.Item.dateCreated":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "dateCreated", "System.Nullable`1<Int64>");
                    xamlMember.Getter = get_218_Item_dateCreated;
                    xamlMember.Setter = set_218_Item_dateCreated;
                }
                break;
            case "Fenvodex.Models.Item.ingestionTime":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "ingestionTime", "System.Nullable`1<Int64>");
                    xamlMember.Getter = get_219_Item_ingestionTime;
                    xamlMember.Setter = set_219_Item_ingestionTime;
                }
                break;
            case "Fenvodex.Models.Item.sectionID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "sectionID", "String");
                    xamlMember.Getter = get_220_Item_sectionID;
                    xamlMember.Setter = set_220_Item_sectionID;
                }
                break;
            case "Fenvodex.Models.Item.time":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "time", "System.Nullable`1<Int64>");
                    xamlMember.Getter = get_221_Item_time;
                    xamlMember.Setter = set_221_Item_time;
                }
                break;
            case "Fenvodex.Models.Item.count":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "count", "System.Nullable`1<Int64>");
                    xamlMember.Getter = get_222_Item_count;
                    xamlMember.Setter = set_222_Item_count;
                }
                break;
            case "Fenvodex.Models.Item.title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "title", "String");
                    xamlMember.Getter = get_223_Item_title;
                    xamlMember.Setter = set_223_Item_title;
                }
                break;
            case "Fenvodex.Models.Item.sortValue":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "sortValue", "System.Nullable`1<Int64>");
                    xamlMember.Getter = get_224_Item_sortValue;
                    xamlMember.Setter = set_224_Item_sortValue;
                }
                break;
            case "Fenvodex.Models.Item.authorID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "authorID", "String");
                    xamlMember.Getter = get_225_Item_authorID;
                    xamlMember.Setter = set_225_Item_authorID;
                }
                break;
            case "Fenvodex.Models.Item.authorDisplayName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "authorDisplayName", "String");
                    xamlMember.Getter = get_226_Item_authorDisplayName;
                    xamlMember.Setter = set_226_Item_authorDisplayName;
                }
                break;
            case "Fenvodex.Models.Item.authorDescription":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "authorDescription", "String");
                    xamlMember.Getter = get_227_Item_authorDescription;
                    xamlMember.Setter = set_227_Item_authorDescription;
                }
                break;
            case "Fenvodex.Models.Item.authorUsername":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "authorUsername", "String");
                    xamlMember.Getter = get_228_Item_authorUsername;
                    xamlMember.Setter = set_228_Item_authorUsername;
                }
                break;
            case "Fenvodex.Models.Item.authorURL":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "authorURL", "String");
                    xamlMember.Getter = get_229_Item_authorURL;
                    xamlMember.Setter = set_229_Item_authorURL;
                }
                break;
            case "Fenvodex.Models.Item.authorSectionID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "authorSectionID", "String");
                    xamlMember.Getter = get_230_Item_authorSectionID;
                    xamlMember.Setter = set_230_Item_authorSectionID;
                }
                break;
            case "Fenvodex.Models.Item.authorImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "authorImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_231_Item_authorImage;
                    xamlMember.Setter = set_231_Item_authorImage;
                }
                break;
            case "Fenvodex.Models.Item.excerptText":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "excerptText", "String");
                    xamlMember.Getter = get_232_Item_excerptText;
                    xamlMember.Setter = set_232_Item_excerptText;
                }
                break;
            case "Fenvodex.Models.Item.language":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "language", "String");
                    xamlMember.Getter = get_233_Item_language;
                    xamlMember.Setter = set_233_Item_language;
                }
                break;
            case "Fenvodex.Models.Item.image":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "image", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_234_Item_image;
                    xamlMember.Setter = set_234_Item_image;
                }
                break;
            case "Fenvodex.Models.Item.inlineImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "inlineImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_235_Item_inlineImage;
                    xamlMember.Setter = set_235_Item_inlineImage;
                }
                break;
            case "Fenvodex.Models.Item.posterImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "posterImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_236_Item_posterImage;
                    xamlMember.Setter = set_236_Item_posterImage;
                }
                break;
            case "Fenvodex.Models.Item.albumArtImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "albumArtImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_237_Item_albumArtImage;
                    xamlMember.Setter = set_237_Item_albumArtImage;
                }
                break;
            case "Fenvodex.Models.Item.allowFullscreenImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "allowFullscreenImage", "System.Nullable`1<Boolean>");
                    xamlMember.Getter = get_238_Item_allowFullscreenImage;
                    xamlMember.Setter = set_238_Item_allowFullscreenImage;
                }
                break;
            case "Fenvodex.Models.Item.partnerID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "partnerID", "String");
                    xamlMember.Getter = get_239_Item_partnerID;
                    xamlMember.Setter = set_239_Item_partnerID;
                }
                break;
            case "Fenvodex.Models.Item.readButtonCaption":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "readButtonCaption", "String");
                    xamlMember.Getter = get_240_Item_readButtonCaption;
                    xamlMember.Setter = set_240_Item_readButtonCaption;
                }
                break;
            case "Fenvodex.Models.Item.sourceMagazineURL":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "sourceMagazineURL", "String");
                    xamlMember.Getter = get_241_Item_sourceMagazineURL;
                    xamlMember.Setter = set_241_Item_sourceMagazineURL;
                }
                break;
            case "Fenvodex.Models.Item.hideOnCover":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "hideOnCover", "System.Nullable`1<Boolean>");
                    xamlMember.Getter = get_242_Item_hideOnCover;
                    xamlMember.Setter = set_242_Item_hideOnCover;
                }
                break;
            case "Fenvodex.Models.Item.fenvodexSocialId":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "fenvodexSocialId", "String");
                    xamlMember.Getter = get_243_Item_fenvodexSocialId;
                    xamlMember.Setter = set_243_Item_fenvodexSocialId;
                }
                break;
            case "Fenvodex.Models.Item.text":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "text", "String");
                    xamlMember.Getter = get_244_Item_text;
                    xamlMember.Setter = set_244_Item_text;
                }
                break;
            case "Fenvodex.Models.Item.rssText":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "rssText", "String");
                    xamlMember.Getter = get_245_Item_rssText;
                    xamlMember.Setter = set_245_Item_rssText;
                }
                break;
            case "Fenvodex.Models.Item.hostDisplayName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "hostDisplayName", "String");
                    xamlMember.Getter = get_246_Item_hostDisplayName;
                    xamlMember.Setter = set_246_Item_hostDisplayName;
                }
                break;
            case "Fenvodex.Models.Item.feedTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "feedTitle", "String");
                    xamlMember.Getter = get_247_Item_feedTitle;
                    xamlMember.Setter = set_247_Item_feedTitle;
                }
                break;
            case "Fenvodex.Models.Item.sectionLinks":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "sectionLinks", "System.Collections.Generic.IList`1<Fenvodex.Models.SectionLink>");
                    xamlMember.Getter = get_248_Item_sectionLinks;
                    xamlMember.Setter = set_248_Item_sectionLinks;
                }
                break;
            case "Fenvodex.Models.Item.referredByItems":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "referredByItems", "System.Collections.Generic.IList`1<Fenvodex.Models.Item>");
                    xamlMember.Getter = get_249_Item_referredByItems;
                    xamlMember.Setter = set_249_Item_referredByItems;
                }
                break;
            case "Fenvodex.Models.Item.items":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "items", "System.Collections.Generic.IList`1<Fenvodex.Models.Item>");
                    xamlMember.Getter = get_250_Item_items;
                    xamlMember.Setter = set_250_Item_items;
                }
                break;
            case "Fenvodex.Models.Item.mainItem":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "mainItem", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_251_Item_mainItem;
                    xamlMember.Setter = set_251_Item_mainItem;
                }
                break;
            case "Fenvodex.Models.Item.section":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "section", "Fenvodex.Models.Section");
                    xamlMember.Getter = get_252_Item_section;
                    xamlMember.Setter = set_252_Item_section;
                }
                break;
            case "Fenvodex.Models.Item.referredSection":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "referredSection", "Fenvodex.Models.Section");
                    xamlMember.Getter = get_253_Item_referredSection;
                    xamlMember.Setter = set_253_Item_referredSection;
                }
                break;
            case "Fenvodex.Models.Item.originalFlipSection":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "originalFlipSection", "Fenvodex.Models.Section");
                    xamlMember.Getter = get_254_Item_originalFlipSection;
                    xamlMember.Setter = set_254_Item_originalFlipSection;
                }
                break;
            case "Fenvodex.Models.Item.original":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "original", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_255_Item_original;
                    xamlMember.Setter = set_255_Item_original;
                }
                break;
            case "Fenvodex.Models.Item.originalFlip":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "originalFlip", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_256_Item_originalFlip;
                    xamlMember.Setter = set_256_Item_originalFlip;
                }
                break;
            case "Fenvodex.Models.Item.flippedByItem":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "flippedByItem", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_257_Item_flippedByItem;
                    xamlMember.Setter = set_257_Item_flippedByItem;
                }
                break;
            case "Fenvodex.Models.Item.article":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "article", "Fenvodex.Models.ItemArticle");
                    xamlMember.Getter = get_258_Item_article;
                    xamlMember.Setter = set_258_Item_article;
                }
                break;
            case "Fenvodex.Models.Item.additionalUsage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "additionalUsage", "Newtonsoft.Json.Linq.JObject");
                    xamlMember.Getter = get_259_Item_additionalUsage;
                    xamlMember.Setter = set_259_Item_additionalUsage;
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.Parent":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "Parent", "Newtonsoft.Json.Linq.JContainer");
                    xamlMember.Getter = get_260_JToken_Parent;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.Root":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "Root", "Newtonsoft.Json.Linq.JToken");
                    xamlMember.Getter = get_261_JToken_Root;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.Type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "Type", "Newtonsoft.Json.Linq.JTokenType");
                    xamlMember.Getter = get_262_JToken_Type;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.HasValues":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "HasValues", "Boolean");
                    xamlMember.Getter = get_263_JToken_HasValues;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.Next":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "Next", "Newtonsoft.Json.Linq.JToken");
                    xamlMember.Getter = get_264_JToken_Next;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.Previous":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "Previous", "Newtonsoft.Json.Linq.JToken");
                    xamlMember.Getter = get_265_JToken_Previous;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.Path":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "Path", "String");
                    xamlMember.Getter = get_266_JToken_Path;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.First":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "First", "Newtonsoft.Json.Linq.JToken");
                    xamlMember.Getter = get_267_JToken_First;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Newtonsoft.Json.Linq.JToken.Last":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Newtonsoft.Json.Linq.JToken");
                    xamlMember = new XamlMember(this, "Last", "Newtonsoft.Json.Linq.JToken");
                    xamlMember.Getter = get_268_JToken_Last;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.user":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "user", "Fenvodex.Models.UserMetadata");
                    xamlMember.Getter = get_269_Item_user;
                    xamlMember.Setter = set_269_Item_user;
                }
                break;
            case "Fenvodex.Models.Item.showServiceIcon":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "showServiceIcon", "System.Nullable`1<Boolean>");
                    xamlMember.Getter = get_270_Item_showServiceIcon;
                    xamlMember.Setter = set_270_Item_showServiceIcon;
                }
                break;
            case "Fenvodex.Models.Item.EOS":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "EOS", "System.Nullable`1<Boolean>");
                    xamlMember.Getter = get_271_Item_EOS;
                    xamlMember.Setter = set_271_Item_EOS;
                }
                break;
            case "Fenvodex.Models.Item.neverLoadMore":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "neverLoadMore", "System.Nullable`1<Boolean>");
                    xamlMember.Getter = get_272_Item_neverLoadMore;
                    xamlMember.Setter = set_272_Item_neverLoadMore;
                }
                break;
            case "Fenvodex.Models.Item.action":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "action", "String");
                    xamlMember.Getter = get_273_Item_action;
                    xamlMember.Setter = set_273_Item_action;
                }
                break;
            case "Fenvodex.Models.Item.noItemsText":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "noItemsText", "String");
                    xamlMember.Getter = get_274_Item_noItemsText;
                    xamlMember.Setter = set_274_Item_noItemsText;
                }
                break;
            case "Fenvodex.Models.Item.canReply":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "canReply", "System.Nullable`1<Boolean>");
                    xamlMember.Getter = get_275_Item_canReply;
                    xamlMember.Setter = set_275_Item_canReply;
                }
                break;
            case "Fenvodex.Models.Item.groups":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "groups", "System.Collections.Generic.IList`1<Fenvodex.Models.Item>");
                    xamlMember.Getter = get_276_Item_groups;
                    xamlMember.Setter = set_276_Item_groups;
                }
                break;
            case "Fenvodex.Models.Item.metrics":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "metrics", "System.Collections.Generic.IList`1<Fenvodex.Models.ProfileMetric>");
                    xamlMember.Getter = get_277_Item_metrics;
                    xamlMember.Setter = set_277_Item_metrics;
                }
                break;
            case "Fenvodex.Models.ProfileMetric.displayName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.ProfileMetric");
                    xamlMember = new XamlMember(this, "displayName", "String");
                    xamlMember.Getter = get_278_ProfileMetric_displayName;
                    xamlMember.Setter = set_278_ProfileMetric_displayName;
                }
                break;
            case "Fenvodex.Models.ProfileMetric.value":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.ProfileMetric");
                    xamlMember = new XamlMember(this, "value", "String");
                    xamlMember.Getter = get_279_ProfileMetric_value;
                    xamlMember.Setter = set_279_ProfileMetric_value;
                }
                break;
            case "Fenvodex.Models.ProfileMetric.type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.ProfileMetric");
                    xamlMember = new XamlMember(this, "type", "String");
                    xamlMember.Getter = get_280_ProfileMetric_type;
                    xamlMember.Setter = set_280_ProfileMetric_type;
                }
                break;
            case "Fenvodex.Models.ProfileMetric.raw":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.ProfileMetric");
                    xamlMember = new XamlMember(this, "raw", "Int32");
                    xamlMember.Getter = get_281_ProfileMetric_raw;
                    xamlMember.Setter = set_281_ProfileMetric_raw;
                }
                break;
            case "Fenvodex.Models.Item.value":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "value", "String");
                    xamlMember.Getter = get_282_Item_value;
                    xamlMember.Setter = set_282_Item_value;
                }
                break;
            case "Fenvodex.Models.Item.remoteid":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "remoteid", "String");
                    xamlMember.Getter = get_283_Item_remoteid;
                    xamlMember.Setter = set_283_Item_remoteid;
                }
                break;
            case "Fenvodex.Models.Item.description":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "description", "String");
                    xamlMember.Getter = get_284_Item_description;
                    xamlMember.Setter = set_284_Item_description;
                }
                break;
            case "Fenvodex.Models.Item.subhead":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "subhead", "String");
                    xamlMember.Getter = get_285_Item_subhead;
                    xamlMember.Setter = set_285_Item_subhead;
                }
                break;
            case "Fenvodex.Models.Item.brick":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "brick", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_286_Item_brick;
                    xamlMember.Setter = set_286_Item_brick;
                }
                break;
            case "Fenvodex.Models.Item.renderHints":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "renderHints", "System.Collections.Generic.IList`1<Fenvodex.Models.RenderHints>");
                    xamlMember.Getter = get_287_Item_renderHints;
                    xamlMember.Setter = set_287_Item_renderHints;
                }
                break;
            case "Fenvodex.Models.RenderHints.type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "type", "String");
                    xamlMember.Getter = get_288_RenderHints_type;
                    xamlMember.Setter = set_288_RenderHints_type;
                }
                break;
            case "Fenvodex.Models.RenderHints.pageIndex":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "pageIndex", "Int32");
                    xamlMember.Getter = get_289_RenderHints_pageIndex;
                    xamlMember.Setter = set_289_RenderHints_pageIndex;
                }
                break;
            case "Fenvodex.Models.RenderHints.backgroundColor":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "backgroundColor", "String");
                    xamlMember.Getter = get_290_RenderHints_backgroundColor;
                    xamlMember.Setter = set_290_RenderHints_backgroundColor;
                }
                break;
            case "Fenvodex.Models.RenderHints.dividerColor":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "dividerColor", "String");
                    xamlMember.Getter = get_291_RenderHints_dividerColor;
                    xamlMember.Setter = set_291_RenderHints_dividerColor;
                }
                break;
            case "Fenvodex.Models.RenderHints.textColor":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "textColor", "String");
                    xamlMember.Getter = get_292_RenderHints_textColor;
                    xamlMember.Setter = set_292_RenderHints_textColor;
                }
                break;
            case "Fenvodex.Models.RenderHints.titleColor":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "titleColor", "String");
                    xamlMember.Getter = get_293_RenderHints_titleColor;
                    xamlMember.Setter = set_293_RenderHints_titleColor;
                }
                break;
            case "Fenvodex.Models.RenderHints.maxRowCount":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "maxRowCount", "Int32");
                    xamlMember.Getter = get_294_RenderHints_maxRowCount;
                    xamlMember.Setter = set_294_RenderHints_maxRowCount;
                }
                break;
            case "Fenvodex.Models.RenderHints.hackAMoleEnabled":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "hackAMoleEnabled", "System.Nullable`1<Boolean>");
                    xamlMember.Getter = get_295_RenderHints_hackAMoleEnabled;
                    xamlMember.Setter = set_295_RenderHints_hackAMoleEnabled;
                }
                break;
            case "Fenvodex.Models.RenderHints.backgroundImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.RenderHints");
                    xamlMember = new XamlMember(this, "backgroundImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_296_RenderHints_backgroundImage;
                    xamlMember.Setter = set_296_RenderHints_backgroundImage;
                }
                break;
            case "Fenvodex.Models.Item.reason":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "reason", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_297_Item_reason;
                    xamlMember.Setter = set_297_Item_reason;
                }
                break;
            case "Fenvodex.Models.Item.HasReasonText":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "HasReasonText", "Boolean");
                    xamlMember.Getter = get_298_Item_HasReasonText;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.ReasonTextPrefix":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "ReasonTextPrefix", "String");
                    xamlMember.Getter = get_299_Item_ReasonTextPrefix;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.ReasonTextLink":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "ReasonTextLink", "String");
                    xamlMember.Getter = get_300_Item_ReasonTextLink;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.ReasonRemoteId":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "ReasonRemoteId", "String");
                    xamlMember.Getter = get_301_Item_ReasonRemoteId;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.Oid":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "Oid", "String");
                    xamlMember.Getter = get_302_Item_Oid;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.CanReply":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "CanReply", "Boolean");
                    xamlMember.Getter = get_303_Item_CanReply;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.TopicDisplayName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "TopicDisplayName", "String");
                    xamlMember.Getter = get_304_Item_TopicDisplayName;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.TopicRemoteId":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "TopicRemoteId", "String");
                    xamlMember.Getter = get_305_Item_TopicRemoteId;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.Topic":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "Topic", "Fenvodex.Models.SectionLink");
                    xamlMember.Getter = get_306_Item_Topic;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.TmlUrl":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "TmlUrl", "String");
                    xamlMember.Getter = get_307_Item_TmlUrl;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.AttributionSourceDisplayName":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "AttributionSourceDisplayName", "String");
                    xamlMember.Getter = get_308_Item_AttributionSourceDisplayName;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.AuthorAvatarUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "AuthorAvatarUri", "System.Uri");
                    xamlMember.Getter = get_309_Item_AuthorAvatarUri;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.CleanedExcerptText":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "CleanedExcerptText", "String");
                    xamlMember.Getter = get_310_Item_CleanedExcerptText;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.DisplayDate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "DisplayDate", "String");
                    xamlMember.Getter = get_311_Item_DisplayDate;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.DisplayDateInLongString":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "DisplayDateInLongString", "String");
                    xamlMember.Getter = get_312_Item_DisplayDateInLongString;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.DisplayImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "DisplayImage", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_313_Item_DisplayImage;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.IsLikedByUser":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "IsLikedByUser", "Boolean");
                    xamlMember.Getter = get_314_Item_IsLikedByUser;
                    xamlMember.Setter = set_314_Item_IsLikedByUser;
                }
                break;
            case "Fenvodex.Models.Item.LikeIcon":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "LikeIcon", "String");
                    xamlMember.Getter = get_315_Item_LikeIcon;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.SocialService":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "SocialService", "String");
                    xamlMember.Getter = get_316_Item_SocialService;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.Commentary":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "Commentary", "Fenvodex.Models.Commentary");
                    xamlMember.Getter = get_317_Item_Commentary;
                    xamlMember.Setter = set_317_Item_Commentary;
                }
                break;
            case "Fenvodex.Models.Item.ServiceIconGlyph":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "ServiceIconGlyph", "String");
                    xamlMember.Getter = get_318_Item_ServiceIconGlyph;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Item.AttributionItem":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Item");
                    xamlMember = new XamlMember(this, "AttributionItem", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_319_Item_AttributionItem;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionView.CurrentItemIdToRestore":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionView");
                    xamlMember = new XamlMember(this, "CurrentItemIdToRestore", "String");
                    xamlMember.Getter = get_320_SectionView_CurrentItemIdToRestore;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionView.CurrentScrollOffset":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionView");
                    xamlMember = new XamlMember(this, "CurrentScrollOffset", "Double");
                    xamlMember.Getter = get_321_SectionView_CurrentScrollOffset;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionView.CurrentCoverIsOpen":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionView");
                    xamlMember = new XamlMember(this, "CurrentCoverIsOpen", "Boolean");
                    xamlMember.Getter = get_322_SectionView_CurrentCoverIsOpen;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionView.LastSharedItem":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionView");
                    xamlMember = new XamlMember(this, "LastSharedItem", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_323_SectionView_LastSharedItem;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionView.ShouldShowImages":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionView");
                    xamlMember = new XamlMember(this, "ShouldShowImages", "Boolean");
                    xamlMember.Getter = get_324_SectionView_ShouldShowImages;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePage.Pivots":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePage");
                    xamlMember = new XamlMember(this, "Pivots", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.HomePagePivot>");
                    xamlMember.Getter = get_325_HomePage_Pivots;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivot.Type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivot");
                    xamlMember = new XamlMember(this, "Type", "Fenvodex.Views.HomeFeed.HomePagePivot.PageType");
                    xamlMember.Getter = get_326_HomePagePivot_Type;
                    xamlMember.Setter = set_326_HomePagePivot_Type;
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivot.TabBarImageUri":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivot");
                    xamlMember = new XamlMember(this, "TabBarImageUri", "System.Uri");
                    xamlMember.Getter = get_327_HomePagePivot_TabBarImageUri;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.HomePagePivot.SecondaryPivotSelectedIndex":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.HomePagePivot");
                    xamlMember = new XamlMember(this, "SecondaryPivotSelectedIndex", "Int32");
                    xamlMember.Getter = get_328_HomePagePivot_SecondaryPivotSelectedIndex;
                    xamlMember.Setter = set_328_HomePagePivot_SecondaryPivotSelectedIndex;
                }
                break;
            case "Fenvodex.Views.HomeFeed.NotificationViewPageTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.NotificationViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_329_NotificationViewPageTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_329_NotificationViewPageTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.NotificationViewPageTemplateSelector.NotificationListViewTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.NotificationViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "NotificationListViewTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_330_NotificationViewPageTemplateSelector_NotificationListViewTemplate;
                    xamlMember.Setter = set_330_NotificationViewPageTemplateSelector_NotificationListViewTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.NotificationViewPageTemplateSelector.ShareWithYouViewTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.NotificationViewPageTemplateSelector");
                    xamlMember = new XamlMember(this, "ShareWithYouViewTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_331_NotificationViewPageTemplateSelector_ShareWithYouViewTemplate;
                    xamlMember.Setter = set_331_NotificationViewPageTemplateSelector_ShareWithYouViewTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_332_RecommendedViewItemTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_332_RecommendedViewItemTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector.MagazineItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "MagazineItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_333_RecommendedViewItemTemplateSelector_MagazineItemTemplate;
                    xamlMember.Setter = set_333_RecommendedViewItemTemplateSelector_MagazineItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector.TopicItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "TopicItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_334_RecommendedViewItemTemplateSelector_TopicItemTemplate;
                    xamlMember.Setter = set_334_RecommendedViewItemTemplateSelector_TopicItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector.FollowItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.RecommendedViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "FollowItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_335_RecommendedViewItemTemplateSelector_FollowItemTemplate;
                    xamlMember.Setter = set_335_RecommendedViewItemTemplateSelector_FollowItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.RecommendedView.Group":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.RecommendedView");
                    xamlMember = new XamlMember(this, "Group", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_336_RecommendedView_Group;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_337_SectionViewItemTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_337_SectionViewItemTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector.NormalItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "NormalItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_338_SectionViewItemTemplateSelector_NormalItemTemplate;
                    xamlMember.Setter = set_338_SectionViewItemTemplateSelector_NormalItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector.TopicItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "TopicItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_339_SectionViewItemTemplateSelector_TopicItemTemplate;
                    xamlMember.Setter = set_339_SectionViewItemTemplateSelector_TopicItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector.SeeMoreItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "SeeMoreItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_340_SectionViewItemTemplateSelector_SeeMoreItemTemplate;
                    xamlMember.Setter = set_340_SectionViewItemTemplateSelector_SeeMoreItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector.MagazineItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionViewItemTemplateSelector");
                    xamlMember = new XamlMember(this, "MagazineItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_341_SectionViewItemTemplateSelector_MagazineItemTemplate;
                    xamlMember.Setter = set_341_SectionViewItemTemplateSelector_MagazineItemTemplate;
                }
                break;
            case "Fenvodex.Views.HomeFeed.SectionCoverView.Item":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.SectionCoverView");
                    xamlMember = new XamlMember(this, "Item", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_342_SectionCoverView_Item;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_343_ItemTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_343_ItemTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.CoverStoriesCoverItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "CoverStoriesCoverItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_344_ItemTemplateSelector_CoverStoriesCoverItemTemplate;
                    xamlMember.Setter = set_344_ItemTemplateSelector_CoverStoriesCoverItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.RecommendedItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "RecommendedItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_345_ItemTemplateSelector_RecommendedItemTemplate;
                    xamlMember.Setter = set_345_ItemTemplateSelector_RecommendedItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.FullBleedBackgroundItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "FullBleedBackgroundItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_346_ItemTemplateSelector_FullBleedBackgroundItemTemplate;
                    xamlMember.Setter = set_346_ItemTemplateSelector_FullBleedBackgroundItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.FullScreenBleedBackgroundItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "FullScreenBleedBackgroundItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_347_ItemTemplateSelector_FullScreenBleedBackgroundItemTemplate;
                    xamlMember.Setter = set_347_ItemTemplateSelector_FullScreenBleedBackgroundItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.HeadlineOnlyItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "HeadlineOnlyItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_348_ItemTemplateSelector_HeadlineOnlyItemTemplate;
                    xamlMember.Setter = set_348_ItemTemplateSelector_HeadlineOnlyItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.InlineGroupHeaderItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "InlineGroupHeaderItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_349_ItemTemplateSelector_InlineGroupHeaderItemTemplate;
                    xamlMember.Setter = set_349_ItemTemplateSelector_InlineGroupHeaderItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.NotificationItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "NotificationItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_350_ItemTemplateSelector_NotificationItemTemplate;
                    xamlMember.Setter = set_350_ItemTemplateSelector_NotificationItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.SectionItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "SectionItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_351_ItemTemplateSelector_SectionItemTemplate;
                    xamlMember.Setter = set_351_ItemTemplateSelector_SectionItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.StandardItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "StandardItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_352_ItemTemplateSelector_StandardItemTemplate;
                    xamlMember.Setter = set_352_ItemTemplateSelector_StandardItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.StandardItemLargeImageTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "StandardItemLargeImageTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_353_ItemTemplateSelector_StandardItemLargeImageTemplate;
                    xamlMember.Setter = set_353_ItemTemplateSelector_StandardItemLargeImageTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.StatusItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "StatusItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_354_ItemTemplateSelector_StatusItemTemplate;
                    xamlMember.Setter = set_354_ItemTemplateSelector_StatusItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.TextOnlyItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "TextOnlyItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_355_ItemTemplateSelector_TextOnlyItemTemplate;
                    xamlMember.Setter = set_355_ItemTemplateSelector_TextOnlyItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemTemplateSelector.TopicTagHeaderItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemTemplateSelector");
                    xamlMember = new XamlMember(this, "TopicTagHeaderItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_356_ItemTemplateSelector_TopicTagHeaderItemTemplate;
                    xamlMember.Setter = set_356_ItemTemplateSelector_TopicTagHeaderItemTemplate;
                }
                break;
            case "Fenvodex.Views.Items.ItemGroupStyleSelector.BlankHeaderStyle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemGroupStyleSelector");
                    xamlMember = new XamlMember(this, "BlankHeaderStyle", "Windows.UI.Xaml.Controls.GroupStyle");
                    xamlMember.Getter = get_357_ItemGroupStyleSelector_BlankHeaderStyle;
                    xamlMember.Setter = set_357_ItemGroupStyleSelector_BlankHeaderStyle;
                }
                break;
            case "Fenvodex.Views.Items.ItemGroupStyleSelector.GroupHeaderStyle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ItemGroupStyleSelector");
                    xamlMember = new XamlMember(this, "GroupHeaderStyle", "Windows.UI.Xaml.Controls.GroupStyle");
                    xamlMember.Getter = get_358_ItemGroupStyleSelector_GroupHeaderStyle;
                    xamlMember.Setter = set_358_ItemGroupStyleSelector_GroupHeaderStyle;
                }
                break;
            case "Fenvodex.Views.Items.Attribution.Item":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.Attribution");
                    xamlMember = new XamlMember(this, "Item", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_359_Attribution_Item;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.Attribution.AvatarUrl":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.Attribution");
                    xamlMember = new XamlMember(this, "AvatarUrl", "String");
                    xamlMember.Getter = get_360_Attribution_AvatarUrl;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.Attribution.TopLine":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.Attribution");
                    xamlMember = new XamlMember(this, "TopLine", "String");
                    xamlMember.Getter = get_361_Attribution_TopLine;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.Attribution.BottomLine":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.Attribution");
                    xamlMember = new XamlMember(this, "BottomLine", "String");
                    xamlMember.Getter = get_362_Attribution_BottomLine;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.Attribution.Text":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.Attribution");
                    xamlMember = new XamlMember(this, "Text", "String");
                    xamlMember.Getter = get_363_Attribution_Text;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.Attribution.Date":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.Attribution");
                    xamlMember = new XamlMember(this, "Date", "String");
                    xamlMember.Getter = get_364_Attribution_Date;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.Attribution.ServiceIconGlyph":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.Attribution");
                    xamlMember = new XamlMember(this, "ServiceIconGlyph", "String");
                    xamlMember.Getter = get_365_Attribution_ServiceIconGlyph;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Items.ActionButtons.Item":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.ActionButtons");
                    xamlMember = new XamlMember(this, "Item", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_366_ActionButtons_Item;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.CategoryPickerPage.Categories":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.CategoryPickerPage");
                    xamlMember = new XamlMember(this, "Categories", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.CategoryPickerTile>");
                    xamlMember.Getter = get_367_CategoryPickerPage_Categories;
                    xamlMember.Setter = set_367_CategoryPickerPage_Categories;
                }
                break;
            case "Fenvodex.Views.HomeFeed.CategoryPickerTile.Service":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.CategoryPickerTile");
                    xamlMember = new XamlMember(this, "Service", "String");
                    xamlMember.Getter = get_368_CategoryPickerTile_Service;
                    xamlMember.Setter = set_368_CategoryPickerTile_Service;
                }
                break;
            case "Fenvodex.Views.HomeFeed.CategoryPickerTile.ImageURL":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.CategoryPickerTile");
                    xamlMember = new XamlMember(this, "ImageURL", "String");
                    xamlMember.Getter = get_369_CategoryPickerTile_ImageURL;
                    xamlMember.Setter = set_369_CategoryPickerTile_ImageURL;
                }
                break;
            case "Fenvodex.Views.HomeFeed.CategoryPickerTile.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.CategoryPickerTile");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_370_CategoryPickerTile_Title;
                    xamlMember.Setter = set_370_CategoryPickerTile_Title;
                }
                break;
            case "Fenvodex.Views.Items.TopicTag.Item":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Items.TopicTag");
                    xamlMember = new XamlMember(this, "Item", "Fenvodex.Models.Item");
                    xamlMember.Getter = get_371_TopicTag_Item;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.MagazinesPage.Groups":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.MagazinesPage");
                    xamlMember = new XamlMember(this, "Groups", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.UserMagazineTileGroup>");
                    xamlMember.Getter = get_372_MagazinesPage_Groups;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.HomeFeed.UserMagazineTileGroup.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.UserMagazineTileGroup");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.UserMagazineTile>");
                    xamlMember.Getter = get_373_UserMagazineTileGroup_Tiles;
                    xamlMember.Setter = set_373_UserMagazineTileGroup_Tiles;
                }
                break;
            case "Fenvodex.Controls.FenvodexImageParentPage.ShouldShowImages":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParentPage");
                    xamlMember = new XamlMember(this, "ShouldShowImages", "Boolean");
                    xamlMember.Getter = get_374_FenvodexImageParentPage_ShouldShowImages;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.MagazineCarouselTileItemTemplateSelector.BlankTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.MagazineCarouselTileItemTemplateSelector");
                    xamlMember = new XamlMember(this, "BlankTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_375_MagazineCarouselTileItemTemplateSelector_BlankTemplate;
                    xamlMember.Setter = set_375_MagazineCarouselTileItemTemplateSelector_BlankTemplate;
                }
                break;
            case "Fenvodex.Views.MagazineCarouselTileItemTemplateSelector.NormalItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.MagazineCarouselTileItemTemplateSelector");
                    xamlMember = new XamlMember(this, "NormalItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_376_MagazineCarouselTileItemTemplateSelector_NormalItemTemplate;
                    xamlMember.Setter = set_376_MagazineCarouselTileItemTemplateSelector_NormalItemTemplate;
                }
                break;
            case "Fenvodex.Views.MagazineCarouselTileItemTemplateSelector.ViewMoreItemTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.MagazineCarouselTileItemTemplateSelector");
                    xamlMember = new XamlMember(this, "ViewMoreItemTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_377_MagazineCarouselTileItemTemplateSelector_ViewMoreItemTemplate;
                    xamlMember.Setter = set_377_MagazineCarouselTileItemTemplateSelector_ViewMoreItemTemplate;
                }
                break;
            case "Fenvodex.Views.ProfilePage.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.ProfilePage");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.MagazineCarouselTile>");
                    xamlMember.Getter = get_378_ProfilePage_Tiles;
                    xamlMember.Setter = set_378_ProfilePage_Tiles;
                }
                break;
            case "Fenvodex.Views.HomeFeed.MagazineCarouselTile.Type":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.MagazineCarouselTile");
                    xamlMember = new XamlMember(this, "Type", "Fenvodex.Views.HomeFeed.MagazineCarouselTile.ItemType");
                    xamlMember.Getter = get_379_MagazineCarouselTile_Type;
                    xamlMember.Setter = set_379_MagazineCarouselTile_Type;
                }
                break;
            case "Fenvodex.Views.HomeFeed.MagazineCarouselTile.OuterWidth":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.MagazineCarouselTile");
                    xamlMember = new XamlMember(this, "OuterWidth", "Double");
                    xamlMember.Getter = get_380_MagazineCarouselTile_OuterWidth;
                    xamlMember.Setter = set_380_MagazineCarouselTile_OuterWidth;
                }
                break;
            case "Fenvodex.Views.HomeFeed.MagazineCarouselTile.InnerWidth":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.MagazineCarouselTile");
                    xamlMember = new XamlMember(this, "InnerWidth", "Double");
                    xamlMember.Getter = get_381_MagazineCarouselTile_InnerWidth;
                    xamlMember.Setter = set_381_MagazineCarouselTile_InnerWidth;
                }
                break;
            case "Fenvodex.Views.HomeFeed.MagazineCarouselTile.Margin":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.MagazineCarouselTile");
                    xamlMember = new XamlMember(this, "Margin", "Windows.UI.Xaml.Thickness");
                    xamlMember.Getter = get_382_MagazineCarouselTile_Margin;
                    xamlMember.Setter = set_382_MagazineCarouselTile_Margin;
                }
                break;
            case "Fenvodex.Views.SectionPage.Section":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.SectionPage");
                    xamlMember = new XamlMember(this, "Section", "Fenvodex.Models.Section");
                    xamlMember.Getter = get_383_SectionPage_Section;
                    xamlMember.Setter = set_383_SectionPage_Section;
                }
                break;
            case "Fenvodex.Views.PhoneFlipFlyout.Magazines":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlipFlyout");
                    xamlMember = new XamlMember(this, "Magazines", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneFlyoutMagazine>");
                    xamlMember.Getter = get_384_PhoneFlipFlyout_Magazines;
                    xamlMember.Setter = set_384_PhoneFlipFlyout_Magazines;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.TextTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "TextTitle", "String");
                    xamlMember.Getter = get_385_PhoneFlyoutMagazine_TextTitle;
                    xamlMember.Setter = set_385_PhoneFlyoutMagazine_TextTitle;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.BackgroundImage":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "BackgroundImage", "System.Uri");
                    xamlMember.Getter = get_386_PhoneFlyoutMagazine_BackgroundImage;
                    xamlMember.Setter = set_386_PhoneFlyoutMagazine_BackgroundImage;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.IconGlyph":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "IconGlyph", "String");
                    xamlMember.Getter = get_387_PhoneFlyoutMagazine_IconGlyph;
                    xamlMember.Setter = set_387_PhoneFlyoutMagazine_IconGlyph;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.Width":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "Width", "Double");
                    xamlMember.Getter = get_388_PhoneFlyoutMagazine_Width;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.Height":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "Height", "Double");
                    xamlMember.Getter = get_389_PhoneFlyoutMagazine_Height;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.Target":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "Target", "String");
                    xamlMember.Getter = get_390_PhoneFlyoutMagazine_Target;
                    xamlMember.Setter = set_390_PhoneFlyoutMagazine_Target;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.IsSelectable":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "IsSelectable", "Boolean");
                    xamlMember.Getter = get_391_PhoneFlyoutMagazine_IsSelectable;
                    xamlMember.Setter = set_391_PhoneFlyoutMagazine_IsSelectable;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.RemoteID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "RemoteID", "String");
                    xamlMember.Getter = get_392_PhoneFlyoutMagazine_RemoteID;
                    xamlMember.Setter = set_392_PhoneFlyoutMagazine_RemoteID;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.Category":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "Category", "String");
                    xamlMember.Getter = get_393_PhoneFlyoutMagazine_Category;
                    xamlMember.Setter = set_393_PhoneFlyoutMagazine_Category;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.SocialID":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "SocialID", "String");
                    xamlMember.Getter = get_394_PhoneFlyoutMagazine_SocialID;
                    xamlMember.Setter = set_394_PhoneFlyoutMagazine_SocialID;
                }
                break;
            case "Fenvodex.Views.PhoneFlyoutMagazine.IsPrivate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlyoutMagazine");
                    xamlMember = new XamlMember(this, "IsPrivate", "Boolean");
                    xamlMember.Getter = get_395_PhoneFlyoutMagazine_IsPrivate;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.PhoneFlipFlyout.Services":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.PhoneFlipFlyout");
                    xamlMember = new XamlMember(this, "Services", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.PhoneFlyoutService>");
                    xamlMember.Getter = get_396_PhoneFlipFlyout_Services;
                    xamlMember.Setter = set_396_PhoneFlipFlyout_Services;
                }
                break;
            case "Fenvodex.Common.LayoutAwarePage.CanGoBack":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Common.LayoutAwarePage");
                    xamlMember = new XamlMember(this, "CanGoBack", "Boolean");
                    xamlMember.Getter = get_397_LayoutAwarePage_CanGoBack;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.SettingsDetailControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_398_SettingsDetailControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.AboutControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.AboutControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_399_AboutControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.AccountSettingsControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.AccountSettingsControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_400_AccountSettingsControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.ContentGuideSettingsControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.ContentGuideSettingsControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_401_ContentGuideSettingsControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.ExternalDebugControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.ExternalDebugControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_402_ExternalDebugControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.FLAdminControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.FLAdminControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_403_FLAdminControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.SettingTemplateSelector.StringTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.SettingTemplateSelector");
                    xamlMember = new XamlMember(this, "StringTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_404_SettingTemplateSelector_StringTemplate;
                    xamlMember.Setter = set_404_SettingTemplateSelector_StringTemplate;
                }
                break;
            case "Fenvodex.Views.Settings.SettingTemplateSelector.BooleanTemplate":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.SettingTemplateSelector");
                    xamlMember = new XamlMember(this, "BooleanTemplate", "Windows.UI.Xaml.DataTemplate");
                    xamlMember.Getter = get_405_SettingTemplateSelector_BooleanTemplate;
                    xamlMember.Setter = set_405_SettingTemplateSelector_BooleanTemplate;
                }
                break;
            case "Fenvodex.Views.Settings.InternalSettingsControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.InternalSettingsControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_406_InternalSettingsControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.MutedAuthorsControl.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.MutedAuthorsControl");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_407_MutedAuthorsControl_Title;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.SettingsDetailPage.DetailControl":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailPage");
                    xamlMember = new XamlMember(this, "DetailControl", "Fenvodex.Views.Settings.SettingsDetailControl");
                    xamlMember.Getter = get_408_SettingsDetailPage_DetailControl;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.Settings.SettingsDetailPage.NavigationHelper":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailPage");
                    xamlMember = new XamlMember(this, "NavigationHelper", "Fenvodex.Common.NavigationHelper");
                    xamlMember.Getter = get_409_SettingsDetailPage_NavigationHelper;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.SettingsListPage.Settings":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.SettingsListPage");
                    xamlMember = new XamlMember(this, "Settings", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.SettingsOption>");
                    xamlMember.Getter = get_410_SettingsListPage_Settings;
                    xamlMember.Setter = set_410_SettingsListPage_Settings;
                }
                break;
            case "Fenvodex.Views.SettingsOption.Label":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.SettingsOption");
                    xamlMember = new XamlMember(this, "Label", "String");
                    xamlMember.Getter = get_411_SettingsOption_Label;
                    xamlMember.Setter = set_411_SettingsOption_Label;
                }
                break;
            case "Fenvodex.Views.SettingsOption.Handler":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.SettingsOption");
                    xamlMember = new XamlMember(this, "Handler", "Windows.UI.Popups.UICommandInvokedHandler");
                    xamlMember.Getter = get_412_SettingsOption_Handler;
                    xamlMember.Setter = set_412_SettingsOption_Handler;
                }
                break;
            case "Fenvodex.Views.SettingsListPage.NavigationHelper":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.SettingsListPage");
                    xamlMember = new XamlMember(this, "NavigationHelper", "Fenvodex.Common.NavigationHelper");
                    xamlMember.Getter = get_413_SettingsListPage_NavigationHelper;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.TopicButton.Topic":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.TopicButton");
                    xamlMember = new XamlMember(this, "Topic", "Fenvodex.Models.Topic");
                    xamlMember.Getter = get_414_TopicButton_Topic;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.TopicListView.TopicRows":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.TopicListView");
                    xamlMember = new XamlMember(this, "TopicRows", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.TopicPickerTileRow>");
                    xamlMember.Getter = get_415_TopicListView_TopicRows;
                    xamlMember.Setter = set_415_TopicListView_TopicRows;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicPickerTileRow.Tiles":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicPickerTileRow");
                    xamlMember = new XamlMember(this, "Tiles", "System.Collections.ObjectModel.ObservableCollection`1<Fenvodex.Views.HomeFeed.TopicPickerTile>");
                    xamlMember.Getter = get_416_TopicPickerTileRow_Tiles;
                    xamlMember.Setter = set_416_TopicPickerTileRow_Tiles;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicPickerTile.IsSelected":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicPickerTile");
                    xamlMember = new XamlMember(this, "IsSelected", "Boolean");
                    xamlMember.Getter = get_417_TopicPickerTile_IsSelected;
                    xamlMember.Setter = set_417_TopicPickerTile_IsSelected;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicPickerTile.SectionTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicPickerTile");
                    xamlMember = new XamlMember(this, "SectionTitle", "String");
                    xamlMember.Getter = get_418_TopicPickerTile_SectionTitle;
                    xamlMember.Setter = set_418_TopicPickerTile_SectionTitle;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicPickerTile.Title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicPickerTile");
                    xamlMember = new XamlMember(this, "Title", "String");
                    xamlMember.Getter = get_419_TopicPickerTile_Title;
                    xamlMember.Setter = set_419_TopicPickerTile_Title;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicPickerTile.FeedType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicPickerTile");
                    xamlMember = new XamlMember(this, "FeedType", "String");
                    xamlMember.Getter = get_420_TopicPickerTile_FeedType;
                    xamlMember.Setter = set_420_TopicPickerTile_FeedType;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicPickerTile.Brick":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicPickerTile");
                    xamlMember = new XamlMember(this, "Brick", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_421_TopicPickerTile_Brick;
                    xamlMember.Setter = set_421_TopicPickerTile_Brick;
                }
                break;
            case "Fenvodex.Views.HomeFeed.TopicPickerTile.EstimatedWidth":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.HomeFeed.TopicPickerTile");
                    xamlMember = new XamlMember(this, "EstimatedWidth", "Int32");
                    xamlMember.Getter = get_422_TopicPickerTile_EstimatedWidth;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.TopicListView.Topics":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.TopicListView");
                    xamlMember = new XamlMember(this, "Topics", "System.Collections.Generic.IList`1<Fenvodex.Models.Topic>");
                    xamlMember.Getter = get_423_TopicListView_Topics;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Models.Topic.remoteid":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Topic");
                    xamlMember = new XamlMember(this, "remoteid", "String");
                    xamlMember.Getter = get_424_Topic_remoteid;
                    xamlMember.Setter = set_424_Topic_remoteid;
                }
                break;
            case "Fenvodex.Models.Topic.sectionTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Topic");
                    xamlMember = new XamlMember(this, "sectionTitle", "String");
                    xamlMember.Getter = get_425_Topic_sectionTitle;
                    xamlMember.Setter = set_425_Topic_sectionTitle;
                }
                break;
            case "Fenvodex.Models.Topic.title":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Topic");
                    xamlMember = new XamlMember(this, "title", "String");
                    xamlMember.Getter = get_426_Topic_title;
                    xamlMember.Setter = set_426_Topic_title;
                }
                break;
            case "Fenvodex.Models.Topic.feedType":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Topic");
                    xamlMember = new XamlMember(this, "feedType", "String");
                    xamlMember.Getter = get_427_Topic_feedType;
                    xamlMember.Setter = set_427_Topic_feedType;
                }
                break;
            case "Fenvodex.Models.Topic.brick":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Topic");
                    xamlMember = new XamlMember(this, "brick", "Fenvodex.Models.Image");
                    xamlMember.Getter = get_428_Topic_brick;
                    xamlMember.Setter = set_428_Topic_brick;
                }
                break;
            case "Fenvodex.Models.Topic.DisplayTitle":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Models.Topic");
                    xamlMember = new XamlMember(this, "DisplayTitle", "String");
                    xamlMember.Getter = get_429_Topic_DisplayTitle;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.TopicListView.SelectedTopics":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.TopicListView");
                    xamlMember = new XamlMember(this, "SelectedTopics", "Fenvodex.Common.ObservableDictionary");
                    xamlMember.Getter = get_430_TopicListView_SelectedTopics;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.WebViewPage.IsWebApp":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "IsWebApp", "Boolean");
                    xamlMember.Getter = get_431_WebViewPage_IsWebApp;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.WebViewPage.RootElement":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "RootElement", "Windows.UI.Xaml.Controls.Grid");
                    xamlMember.Getter = get_432_WebViewPage_RootElement;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.WebViewPage.AbsoluteCanvas":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "AbsoluteCanvas", "Windows.UI.Xaml.Controls.Canvas");
                    xamlMember.Getter = get_433_WebViewPage_AbsoluteCanvas;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.WebViewPage.LastCapturedScreenshot":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "LastCapturedScreenshot", "Windows.Storage.Streams.IRandomAccessStream");
                    xamlMember.Getter = get_434_WebViewPage_LastCapturedScreenshot;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.WebViewPage.JavaScriptBridge":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "JavaScriptBridge", "Fenvodex.Web.JavaScriptBridge");
                    xamlMember.Getter = get_435_WebViewPage_JavaScriptBridge;
                    xamlMember.SetIsReadOnly();
                }
                break;
            case "Fenvodex.Views.WebViewPage.BackgroundColorLoaded":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "BackgroundColorLoaded", "Windows.UI.Color");
                    xamlMember.Getter = get_436_WebViewPage_BackgroundColorLoaded;
                    xamlMember.Setter = set_436_WebViewPage_BackgroundColorLoaded;
                }
                break;
            case "Fenvodex.Views.WebViewPage.BackgroundColorLoading":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "BackgroundColorLoading", "Windows.UI.Color");
                    xamlMember.Getter = get_437_WebViewPage_BackgroundColorLoading;
                    xamlMember.Setter = set_437_WebViewPage_BackgroundColorLoading;
                }
                break;
            case "Fenvodex.Views.WebViewPage.CanGoBack":
                {
                    var targetType = (XamlUserType)GetXamlTypeByName("Fenvodex.Views.WebViewPage");
                    xamlMember = new XamlMember(this, "CanGoBack", "Boolean");
                    xamlMember.Getter = get_438_WebViewPage_CanGoBack;
                    xamlMember.SetIsReadOnly();
                }
                break;
            }
            return xamlMember;
        }

    }
}
