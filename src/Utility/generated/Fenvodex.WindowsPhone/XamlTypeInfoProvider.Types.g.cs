using System;
using System.Collections.ObjectModel;
using System.Linq;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Fenvodex_WindowsPhone_XamlTypeInfo
{
    using global::Windows.UI.Xaml;
using global::Windows.UI.Xaml.Controls;
using global::Windows.UI.Xaml.Controls.Primitives;
using global::Windows.UI.Xaml.Data;
using global::Windows.UI.Xaml.Input;
using global::Windows.UI.Xaml.Markup;
using global::Windows.UI.Xaml.Media;
using global::Windows.UI.Xaml.Media.Animation;
using global::Windows.UI.Xaml.Navigation;

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Windows.UI.Xaml.Build.Tasks","4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	partial class XamlTypeInfoProvider
    {
        private IXamlType CreateXamlType(int typeIndex)
        {
            XamlSystemBaseType xamlType = null;
			XamlUserType userType;
            string typeName = _typeNameTable[typeIndex];
            Type type = _typeTable[typeIndex];

			switch (typeIndex)
			{

            case 0:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.AddMemberName("A");
                userType.AddMemberName("B");
                userType.AddMemberName("G");
                userType.AddMemberName("R");
                xamlType = userType;
                break;

            case 1:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 2:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 3:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 4:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_4_BooleanToVisibilityConverter;
                userType.AddMemberName("IsReversed");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 5:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 6:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_6_ColorNegationConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 7:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_7_StringToVisibilityConverter;
                userType.AddMemberName("IsReversed");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 8:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_8_NonZeroToVisibilityConverter;
                userType.AddMemberName("IsReversed");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 9:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_9_NullToVisibilityConverter;
                userType.AddMemberName("IsReversed");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 10:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_10_StringToLowercaseConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 11:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_11_StringToUppercaseConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 12:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_12_PercentageConverter;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 13:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Panel"));
                userType.Activator = Activate_13_SplitPanel;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 14:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 15:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_15_RowTemplateSelector;
                userType.AddMemberName("TileRowTemplate");
                userType.AddMemberName("ProfileHeaderTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 16:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 17:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 18:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.ListView"));
                userType.Activator = Activate_18_FenvodexListView;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 19:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 20:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 21:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_21_VariableSizeGridListView;
                userType.AddMemberName("GroupedRowItemsSource");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 22:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 23:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.AddMemberName("IsExpanded");
                userType.AddMemberName("IsLoaded");
                userType.AddMemberName("Edge");
                userType.AddMemberName("ExpandedPeekDistance");
                userType.AddMemberName("ExpandedBackgroundOpacity");
                userType.AddMemberName("CollapsedPeekDistance");
                userType.AddMemberName("CollapsedBackgroundOpacity");
                userType.AddMemberName("RespectVisibleBounds");
                userType.AddMemberName("RootElement");
                userType.AddMemberName("AppBarWasVisible");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 24:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Left", Views.PhoneFlyoutEdge.Left);
                userType.AddEnumValue("Top", Views.PhoneFlyoutEdge.Top);
                userType.AddEnumValue("Right", Views.PhoneFlyoutEdge.Right);
                userType.AddEnumValue("Bottom", Views.PhoneFlyoutEdge.Bottom);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 25:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                xamlType = userType;
                break;

            case 26:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 27:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.PhoneFlyout"));
                userType.Activator = Activate_27_PhoneCreateFlyout;
                userType.AddMemberName("pendingEditedMagazine");
                userType.AddMemberName("CategoryList");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 28:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 29:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_29_BaseModel;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 30:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.PhoneFlyoutMagazineCategory>"));
                userType.CollectionAdd = VectorAdd_30_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 31:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_31_Collection;
                userType.CollectionAdd = VectorAdd_31_Collection;
                xamlType = userType;
                break;

            case 32:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_32_PhoneFlyoutMagazineCategory;
                userType.AddMemberName("TextTitle");
                userType.AddMemberName("Value");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 33:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 34:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.PhoneFlyout"));
                userType.Activator = Activate_34_PhoneInviteFlyout;
                userType.AddMemberName("Services");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 35:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.PhoneFlyoutService>"));
                userType.CollectionAdd = VectorAdd_35_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 36:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_36_Collection;
                userType.CollectionAdd = VectorAdd_36_Collection;
                xamlType = userType;
                break;

            case 37:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_37_PhoneFlyoutService;
                userType.AddMemberName("Service");
                userType.AddMemberName("IconGlyph");
                userType.AddMemberName("IconColor");
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("Width");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 38:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Pivot"));
                userType.Activator = Activate_38_FenvodexPivot;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 39:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 40:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.PhoneFlyout"));
                userType.AddMemberName("ViewModel");
                userType.AddMemberName("Pivots");
                userType.AddMemberName("UserName");
                userType.AddMemberName("UserDescription");
                userType.AddMemberName("UserAvatarUrl");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 41:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.DictionaryAdd = MapAdd_41_ObservableDictionary;
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 42:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.PhoneFlyoutPivot>"));
                userType.CollectionAdd = VectorAdd_42_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 43:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_43_Collection;
                userType.CollectionAdd = VectorAdd_43_Collection;
                xamlType = userType;
                break;

            case 44:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_44_PhoneFlyoutPivot;
                userType.AddMemberName("Header");
                userType.AddMemberName("Tiles");
                userType.AddMemberName("GroupedRowItemsSource");
                userType.AddMemberName("ShowProfileHeader");
                userType.AddMemberName("UserName");
                userType.AddMemberName("UserDescription");
                userType.AddMemberName("UserAvatarUrl");
                userType.AddMemberName("ColWidth");
                userType.AddMemberName("RowHeight");
                userType.AddMemberName("GridMargin");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 45:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.PhoneFlyoutTile>"));
                userType.CollectionAdd = VectorAdd_45_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 46:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_46_Collection;
                userType.CollectionAdd = VectorAdd_46_Collection;
                xamlType = userType;
                break;

            case 47:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_47_PhoneFlyoutTile;
                userType.AddMemberName("Size");
                userType.AddMemberName("BackgroundImage");
                userType.AddMemberName("BackgroundColor");
                userType.AddMemberName("IconGlyph");
                userType.AddMemberName("TextTitle");
                userType.AddMemberName("TextSubtitle");
                userType.AddMemberName("TextBottom");
                userType.AddMemberName("NavigateRoute");
                userType.AddMemberName("SectionID");
                userType.AddMemberName("RowSpan");
                userType.AddMemberName("ColSpan");
                userType.AddMemberName("Width");
                userType.AddMemberName("Height");
                userType.AddMemberName("TileMargin");
                userType.AddMemberName("BackgroundImageVisible");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 48:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Square", Views.PhoneFlyoutTile.Sizes.Square);
                userType.AddEnumValue("Wide", Views.PhoneFlyoutTile.Sizes.Wide);
                userType.AddEnumValue("WideShort", Views.PhoneFlyoutTile.Sizes.WideShort);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 49:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 50:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 51:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 52:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 53:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Models.BaseModel>"));
                userType.CollectionAdd = VectorAdd_53_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 54:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_54_Collection;
                userType.CollectionAdd = VectorAdd_54_Collection;
                xamlType = userType;
                break;

            case 55:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.GridView"));
                userType.Activator = Activate_55_FenvodexGridView;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 56:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 57:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.PhoneFlyout"));
                userType.AddMemberName("GridItems");
                userType.AddMemberName("SearchResultsModels");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 58:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.PhoneSearchResult>"));
                userType.CollectionAdd = VectorAdd_58_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 59:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_59_Collection;
                userType.CollectionAdd = VectorAdd_59_Collection;
                xamlType = userType;
                break;

            case 60:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_60_PhoneSearchResult;
                userType.AddMemberName("Title");
                userType.AddMemberName("Subtitle");
                userType.AddMemberName("ImageURL");
                userType.AddMemberName("NavigateRoute");
                userType.AddMemberName("SectionID");
                userType.AddMemberName("ShowSpinner");
                userType.AddMemberName("ShowImage");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 61:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_61_BasePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 62:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 63:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_63_FenvodexImage;
                userType.AddMemberName("SourceUri");
                userType.AddMemberName("BackgroundBrush");
                userType.AddMemberName("IsRounded");
                userType.AddMemberName("Stretch");
                userType.AddMemberName("SourceFile");
                userType.AddMemberName("SourceImage");
                userType.AddMemberName("SourcePreferredSize");
                userType.AddMemberName("ShouldResize");
                userType.AddMemberName("ShouldCrop");
                userType.AddMemberName("FormatPNG");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 64:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 65:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 66:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 67:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 68:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Small", Controls.FenvodexImage.PreferredSize.Small);
                userType.AddEnumValue("Normal", Controls.FenvodexImage.PreferredSize.Normal);
                userType.AddEnumValue("Large", Controls.FenvodexImage.PreferredSize.Large);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 69:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_69_AccountSectionListPage;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 70:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.AccountSectionTile>"));
                userType.CollectionAdd = VectorAdd_70_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 71:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_71_Collection;
                userType.CollectionAdd = VectorAdd_71_Collection;
                xamlType = userType;
                break;

            case 72:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile"));
                userType.Activator = Activate_72_AccountSectionTile;
                userType.AddMemberName("Title");
                userType.AddMemberName("Description");
                userType.AddMemberName("IsFollowing");
                userType.AddMemberName("ShowFollowButton");
                userType.AddMemberName("Service");
                userType.AddMemberName("PageKey");
                userType.AddMemberName("Image");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 73:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTile"));
                userType.Activator = Activate_73_BaseImageTile;
                userType.AddMemberName("DisplayImageUri");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 74:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_74_BaseTile;
                userType.AddMemberName("DisplayTitle");
                userType.AddMemberName("DisplayDescription");
                userType.AddMemberName("RemoteID");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 75:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Grid"));
                userType.Activator = Activate_75_AudioControls;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 76:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 77:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_77_BugReportPage;
                userType.AddMemberName("IsInternal");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 78:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_78_DetailPage;
                userType.AddMemberName("Item");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 79:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_79_Item;
                userType.AddMemberName("id");
                userType.AddMemberName("groupId");
                userType.AddMemberName("hashCode");
                userType.AddMemberName("type");
                userType.AddMemberName("feedType");
                userType.AddMemberName("sidebarType");
                userType.AddMemberName("usageType");
                userType.AddMemberName("sourceURL");
                userType.AddMemberName("userid");
                userType.AddMemberName("service");
                userType.AddMemberName("remoteServiceItemID");
                userType.AddMemberName("dateCreated");
                userType.AddMemberName("ingestionTime");
                userType.AddMemberName("sectionID");
                userType.AddMemberName("time");
                userType.AddMemberName("count");
                userType.AddMemberName("title");
                userType.AddMemberName("sortValue");
                userType.AddMemberName("authorID");
                userType.AddMemberName("authorDisplayName");
                userType.AddMemberName("authorDescription");
                userType.AddMemberName("authorUsername");
                userType.AddMemberName("authorURL");
                userType.AddMemberName("authorSectionID");
                userType.AddMemberName("authorImage");
                userType.AddMemberName("excerptText");
                userType.AddMemberName("language");
                userType.AddMemberName("image");
                userType.AddMemberName("inlineImage");
                userType.AddMemberName("posterImage");
                userType.AddMemberName("albumArtImage");
                userType.AddMemberName("allowFullscreenImage");
                userType.AddMemberName("partnerID");
                userType.AddMemberName("readButtonCaption");
                userType.AddMemberName("sourceMagazineURL");
                userType.AddMemberName("hideOnCover");
                userType.AddMemberName("fenvodexSocialId");
                userType.AddMemberName("text");
                userType.AddMemberName("rssText");
                userType.AddMemberName("hostDisplayName");
                userType.AddMemberName("feedTitle");
                userType.AddMemberName("sectionLinks");
                userType.AddMemberName("referredByItems");
                userType.AddMemberName("items");
                userType.AddMemberName("mainItem");
                userType.AddMemberName("section");
                userType.AddMemberName("referredSection");
                userType.AddMemberName("originalFlipSection");
                userType.AddMemberName("original");
                userType.AddMemberName("originalFlip");
                userType.AddMemberName("flippedByItem");
                userType.AddMemberName("article");
                userType.AddMemberName("additionalUsage");
                userType.AddMemberName("user");
                userType.AddMemberName("showServiceIcon");
                userType.AddMemberName("EOS");
                userType.AddMemberName("neverLoadMore");
                userType.AddMemberName("action");
                userType.AddMemberName("noItemsText");
                userType.AddMemberName("canReply");
                userType.AddMemberName("groups");
                userType.AddMemberName("metrics");
                userType.AddMemberName("value");
                userType.AddMemberName("remoteid");
                userType.AddMemberName("description");
                userType.AddMemberName("subhead");
                userType.AddMemberName("brick");
                userType.AddMemberName("renderHints");
                userType.AddMemberName("reason");
                userType.AddMemberName("HasReasonText");
                userType.AddMemberName("ReasonTextPrefix");
                userType.AddMemberName("ReasonTextLink");
                userType.AddMemberName("ReasonRemoteId");
                userType.AddMemberName("Oid");
                userType.AddMemberName("CanReply");
                userType.AddMemberName("TopicDisplayName");
                userType.AddMemberName("TopicRemoteId");
                userType.AddMemberName("Topic");
                userType.AddMemberName("TmlUrl");
                userType.AddMemberName("AttributionSourceDisplayName");
                userType.AddMemberName("AuthorAvatarUri");
                userType.AddMemberName("CleanedExcerptText");
                userType.AddMemberName("DisplayDate");
                userType.AddMemberName("DisplayDateInLongString");
                userType.AddMemberName("DisplayImage");
                userType.AddMemberName("IsLikedByUser");
                userType.AddMemberName("LikeIcon");
                userType.AddMemberName("SocialService");
                userType.AddMemberName("Commentary");
                userType.AddMemberName("ServiceIconGlyph");
                userType.AddMemberName("AttributionItem");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 80:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.DetailPage"));
                userType.Activator = Activate_80_CommentsPage;
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("IsFailed");
                userType.AddMemberName("IsStatus");
                userType.AddMemberName("Comments");
                userType.AddMemberName("Likes");
                userType.AddMemberName("Flips");
                userType.AddMemberName("UserAvatarUri");
                userType.AddMemberName("TextToDisplay");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 81:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Models.CommentaryItem>"));
                userType.CollectionAdd = VectorAdd_81_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 82:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_82_Collection;
                userType.CollectionAdd = VectorAdd_82_Collection;
                xamlType = userType;
                break;

            case 83:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_83_CommentaryItem;
                userType.AddMemberName("id");
                userType.AddMemberName("type");
                userType.AddMemberName("service");
                userType.AddMemberName("authorDisplayName");
                userType.AddMemberName("authorUsername");
                userType.AddMemberName("userid");
                userType.AddMemberName("text");
                userType.AddMemberName("dateCreated");
                userType.AddMemberName("authorImage");
                userType.AddMemberName("sectionLinks");
                userType.AddMemberName("AuthorSectionLink");
                userType.AddMemberName("MagazineSectionLink");
                userType.AddMemberName("AuthorAvatarUri");
                userType.AddMemberName("AuthorRemoteId");
                userType.AddMemberName("DisplayDate");
                userType.AddMemberName("MagazineImageUri");
                userType.AddMemberName("MagazineTitle");
                userType.AddMemberName("MagazineByline");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 84:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 85:
                userType = new XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_85_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 86:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_86_SectionLink;
                userType.AddMemberName("type");
                userType.AddMemberName("service");
                userType.AddMemberName("remoteid");
                userType.AddMemberName("title");
                userType.AddMemberName("referringText");
                userType.AddMemberName("linkType");
                userType.AddMemberName("image");
                userType.AddMemberName("userID");
                userType.AddMemberName("username");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 87:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_87_ContentGuidePage;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 88:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.ContentGuideCategoryTile>"));
                userType.CollectionAdd = VectorAdd_88_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 89:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_89_Collection;
                userType.CollectionAdd = VectorAdd_89_Collection;
                xamlType = userType;
                break;

            case 90:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTile"));
                userType.Activator = Activate_90_ContentGuideCategoryTile;
                userType.AddMemberName("GroupId");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 91:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_91_ContentGuideListView;
                userType.AddMemberName("ShowContentGuideSettings");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 92:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_92_FenvodexImageParent;
                userType.AddMemberName("ShouldShowImages");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 93:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_93_ContentGuideSectionPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 94:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_94_FindPeopleView;
                userType.AddMemberName("Groups");
                userType.AddMemberName("ParentPivot");
                userType.AddMemberName("Service");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 95:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.FollowTileGroup>"));
                userType.CollectionAdd = VectorAdd_95_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 96:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_96_Collection;
                userType.CollectionAdd = VectorAdd_96_Collection;
                xamlType = userType;
                break;

            case 97:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTileGroup"));
                userType.Activator = Activate_97_FollowTileGroup;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 98:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_98_BaseTileGroup;
                userType.AddMemberName("DisplayTitle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 99:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.FollowTile>"));
                userType.CollectionAdd = VectorAdd_99_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 100:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_100_Collection;
                userType.CollectionAdd = VectorAdd_100_Collection;
                xamlType = userType;
                break;

            case 101:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile"));
                userType.Activator = Activate_101_FollowTile;
                userType.AddMemberName("IsFollowing");
                userType.AddMemberName("ShowFollowButton");
                userType.AddMemberName("Title");
                userType.AddMemberName("Description");
                userType.AddMemberName("UserName");
                userType.AddMemberName("Type");
                userType.AddMemberName("Service");
                userType.AddMemberName("UserId");
                userType.AddMemberName("LinkType");
                userType.AddMemberName("FeedType");
                userType.AddMemberName("Image");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 102:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_102_FindPeoplePagePivot;
                userType.AddMemberName("Service");
                userType.AddMemberName("DefaultGroupTitle");
                userType.AddMemberName("TabBarImageUri");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 103:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_103_FindPeoplePage;
                userType.AddMemberName("Pivots");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 104:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.FindPeoplePagePivot>"));
                userType.CollectionAdd = VectorAdd_104_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 105:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_105_Collection;
                userType.CollectionAdd = VectorAdd_105_Collection;
                xamlType = userType;
                break;

            case 106:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_106_FirstLaunchCoverPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 107:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.DetailPage"));
                userType.Activator = Activate_107_FlipmagPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 108:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_108_FlipPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 109:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_109_FollowersPage;
                userType.AddMemberName("Groups");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 110:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_110_AccountTOCView;
                userType.AddMemberName("Groups");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 111:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.AccountTOCTileGroup>"));
                userType.CollectionAdd = VectorAdd_111_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 112:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_112_Collection;
                userType.CollectionAdd = VectorAdd_112_Collection;
                xamlType = userType;
                break;

            case 113:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTileGroup"));
                userType.Activator = Activate_113_AccountTOCTileGroup;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 114:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.AccountTOCTile>"));
                userType.CollectionAdd = VectorAdd_114_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 115:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_115_Collection;
                userType.CollectionAdd = VectorAdd_115_Collection;
                xamlType = userType;
                break;

            case 116:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile"));
                userType.Activator = Activate_116_AccountTOCTile;
                userType.AddMemberName("IsRounded");
                userType.AddMemberName("Service");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 117:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_117_AllTOCView;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 118:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.BaseImageTile>"));
                userType.CollectionAdd = VectorAdd_118_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 119:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_119_Collection;
                userType.CollectionAdd = VectorAdd_119_Collection;
                xamlType = userType;
                break;

            case 120:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_120_ContentGuideListViewItemTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("BrickItemTemplate");
                userType.AddMemberName("FollowItemTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 121:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_121_CoverView;
                userType.AddMemberName("IsOpen");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 122:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.CoverView"));
                userType.Activator = Activate_122_CoverStoriesCoverView;
                userType.AddMemberName("Item");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 123:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_123_FollowingViewPageTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("AllPageTemplate");
                userType.AddMemberName("PeoplePageTemplate");
                userType.AddMemberName("TopicsPageTemplate");
                userType.AddMemberName("AccountsPageTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 124:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_124_TopicTOCView;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 125:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_125_PeopleTOCView;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 126:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_126_FollowingView;
                userType.AddMemberName("Pages");
                userType.AddMemberName("ParentPivot");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 127:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.FollowingViewPage>"));
                userType.CollectionAdd = VectorAdd_127_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 128:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_128_Collection;
                userType.CollectionAdd = VectorAdd_128_Collection;
                xamlType = userType;
                break;

            case 129:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_129_FollowingViewPage;
                userType.AddMemberName("Type");
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 130:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("All", Views.HomeFeed.FollowingViewPage.PageType.All);
                userType.AddEnumValue("People", Views.HomeFeed.FollowingViewPage.PageType.People);
                userType.AddEnumValue("Topics", Views.HomeFeed.FollowingViewPage.PageType.Topics);
                userType.AddEnumValue("Accounts", Views.HomeFeed.FollowingViewPage.PageType.Accounts);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 131:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_131_HomePagePivot;
                userType.AddMemberName("Type");
                userType.AddMemberName("TabBarImageUri");
                userType.AddMemberName("SecondaryPivotSelectedIndex");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 132:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_132_HomePagePivotTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("CoverStoriesPageTemplate");
                userType.AddMemberName("FollowingPageTemplate");
                userType.AddMemberName("SearchPageTemplate");
                userType.AddMemberName("NotificationsPageTemplate");
                userType.AddMemberName("ProfilePageTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 133:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_133_ProfileView;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 134:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.UserMagazineTile>"));
                userType.CollectionAdd = VectorAdd_134_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 135:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_135_Collection;
                userType.CollectionAdd = VectorAdd_135_Collection;
                xamlType = userType;
                break;

            case 136:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile"));
                userType.Activator = Activate_136_UserMagazineTile;
                userType.AddMemberName("IconGlyph");
                userType.AddMemberName("IsFollowing");
                userType.AddMemberName("Title");
                userType.AddMemberName("Description");
                userType.AddMemberName("FeedType");
                userType.AddMemberName("AuthorDisplayName");
                userType.AddMemberName("Image");
                userType.AddMemberName("AuthorImage");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 137:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_137_NotificationView;
                userType.AddMemberName("ParentPivot");
                userType.AddMemberName("Pages");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 138:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.NotificationViewPage>"));
                userType.CollectionAdd = VectorAdd_138_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 139:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_139_Collection;
                userType.CollectionAdd = VectorAdd_139_Collection;
                xamlType = userType;
                break;

            case 140:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_140_NotificationViewPage;
                userType.AddMemberName("Type");
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 141:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("NotificationList", Views.HomeFeed.NotificationViewPage.PageType.NotificationList);
                userType.AddEnumValue("SharedWithYou", Views.HomeFeed.NotificationViewPage.PageType.SharedWithYou);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 142:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_142_SearchView;
                userType.AddMemberName("CurrentSearchQuery");
                userType.AddMemberName("CurrentSearchResponse");
                userType.AddMemberName("Groups");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 143:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Data.Response"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 144:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_144_Response;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 145:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.SearchResultTileGroup>"));
                userType.CollectionAdd = VectorAdd_145_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 146:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_146_Collection;
                userType.CollectionAdd = VectorAdd_146_Collection;
                xamlType = userType;
                break;

            case 147:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTileGroup"));
                userType.Activator = Activate_147_SearchResultTileGroup;
                userType.AddMemberName("Category");
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 148:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.SearchResultTile>"));
                userType.CollectionAdd = VectorAdd_148_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 149:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_149_Collection;
                userType.CollectionAdd = VectorAdd_149_Collection;
                xamlType = userType;
                break;

            case 150:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile"));
                userType.Activator = Activate_150_SearchResultTile;
                userType.AddMemberName("Type");
                userType.AddMemberName("Topics");
                userType.AddMemberName("IsLoading");
                userType.AddMemberName("SeeMoreQuery");
                userType.AddMemberName("AuthorInfo");
                userType.AddMemberName("Metrics");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 151:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", Views.HomeFeed.SearchResultTile.ItemType.Normal);
                userType.AddEnumValue("Topic", Views.HomeFeed.SearchResultTile.ItemType.Topic);
                userType.AddEnumValue("Magazine", Views.HomeFeed.SearchResultTile.ItemType.Magazine);
                userType.AddEnumValue("SeeMore", Views.HomeFeed.SearchResultTile.ItemType.SeeMore);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 152:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.BaseTile>"));
                userType.CollectionAdd = VectorAdd_152_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 153:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_153_Collection;
                userType.CollectionAdd = VectorAdd_153_Collection;
                xamlType = userType;
                break;

            case 154:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParent"));
                userType.Activator = Activate_154_SectionView;
                userType.AddMemberName("ShowHeader");
                userType.AddMemberName("ItemsSource");
                userType.AddMemberName("CurrentItemIdToRestore");
                userType.AddMemberName("CurrentScrollOffset");
                userType.AddMemberName("CurrentCoverIsOpen");
                userType.AddMemberName("LastSharedItem");
                userType.AddMemberName("ShouldShowImages");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 155:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Models.Item>"));
                userType.CollectionAdd = VectorAdd_155_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 156:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_156_Collection;
                userType.CollectionAdd = VectorAdd_156_Collection;
                xamlType = userType;
                break;

            case 157:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.ValueType"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 158:
                userType = new XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_158_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 159:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 160:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 161:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Newtonsoft.Json.Linq.JContainer"));
                userType.DictionaryAdd = MapAdd_161_JObject;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 162:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Newtonsoft.Json.Linq.JToken"));
                userType.CollectionAdd = VectorAdd_162_JContainer;
                xamlType = userType;
                break;

            case 163:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.AddMemberName("Parent");
                userType.AddMemberName("Root");
                userType.AddMemberName("Type");
                userType.AddMemberName("HasValues");
                userType.AddMemberName("Next");
                userType.AddMemberName("Previous");
                userType.AddMemberName("Path");
                userType.AddMemberName("First");
                userType.AddMemberName("Last");
                xamlType = userType;
                break;

            case 164:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("None", Newtonsoft.Json.Linq.JTokenType.None);
                userType.AddEnumValue("Object", Newtonsoft.Json.Linq.JTokenType.Object);
                userType.AddEnumValue("Array", Newtonsoft.Json.Linq.JTokenType.Array);
                userType.AddEnumValue("Constructor", Newtonsoft.Json.Linq.JTokenType.Constructor);
                userType.AddEnumValue("Property", Newtonsoft.Json.Linq.JTokenType.Property);
                userType.AddEnumValue("Comment", Newtonsoft.Json.Linq.JTokenType.Comment);
                userType.AddEnumValue("Integer", Newtonsoft.Json.Linq.JTokenType.Integer);
                userType.AddEnumValue("Float", Newtonsoft.Json.Linq.JTokenType.Float);
                userType.AddEnumValue("String", Newtonsoft.Json.Linq.JTokenType.String);
                userType.AddEnumValue("Boolean", Newtonsoft.Json.Linq.JTokenType.Boolean);
                userType.AddEnumValue("Null", Newtonsoft.Json.Linq.JTokenType.Null);
                userType.AddEnumValue("Undefined", Newtonsoft.Json.Linq.JTokenType.Undefined);
                userType.AddEnumValue("Date", Newtonsoft.Json.Linq.JTokenType.Date);
                userType.AddEnumValue("Raw", Newtonsoft.Json.Linq.JTokenType.Raw);
                userType.AddEnumValue("Bytes", Newtonsoft.Json.Linq.JTokenType.Bytes);
                userType.AddEnumValue("Guid", Newtonsoft.Json.Linq.JTokenType.Guid);
                userType.AddEnumValue("Uri", Newtonsoft.Json.Linq.JTokenType.Uri);
                userType.AddEnumValue("TimeSpan", Newtonsoft.Json.Linq.JTokenType.TimeSpan);
                xamlType = userType;
                break;

            case 165:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 166:
                userType = new XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_166_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 167:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_167_ProfileMetric;
                userType.AddMemberName("displayName");
                userType.AddMemberName("value");
                userType.AddMemberName("type");
                userType.AddMemberName("raw");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 168:
                userType = new XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_168_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 169:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_169_RenderHints;
                userType.AddMemberName("type");
                userType.AddMemberName("pageIndex");
                userType.AddMemberName("backgroundColor");
                userType.AddMemberName("dividerColor");
                userType.AddMemberName("textColor");
                userType.AddMemberName("titleColor");
                userType.AddMemberName("maxRowCount");
                userType.AddMemberName("hackAMoleEnabled");
                userType.AddMemberName("backgroundImage");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 170:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 171:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_171_HomePage;
                userType.AddMemberName("Pivots");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 172:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.HomePagePivot>"));
                userType.CollectionAdd = VectorAdd_172_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 173:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_173_Collection;
                userType.CollectionAdd = VectorAdd_173_Collection;
                xamlType = userType;
                break;

            case 174:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("CoverStories", Views.HomeFeed.HomePagePivot.PageType.CoverStories);
                userType.AddEnumValue("Following", Views.HomeFeed.HomePagePivot.PageType.Following);
                userType.AddEnumValue("Search", Views.HomeFeed.HomePagePivot.PageType.Search);
                userType.AddEnumValue("Notifications", Views.HomeFeed.HomePagePivot.PageType.Notifications);
                userType.AddEnumValue("Profile", Views.HomeFeed.HomePagePivot.PageType.Profile);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 175:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_175_NotificationViewPageTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("NotificationListViewTemplate");
                userType.AddMemberName("ShareWithYouViewTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 176:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_176_RecommendedViewItemTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("MagazineItemTemplate");
                userType.AddMemberName("TopicItemTemplate");
                userType.AddMemberName("FollowItemTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 177:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_177_RecommendedView;
                userType.AddMemberName("Group");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 178:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_178_SectionViewItemTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("NormalItemTemplate");
                userType.AddMemberName("TopicItemTemplate");
                userType.AddMemberName("SeeMoreItemTemplate");
                userType.AddMemberName("MagazineItemTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 179:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.GridView"));
                userType.Activator = Activate_179_SearchViewTopicGridView;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 180:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.CoverView"));
                userType.Activator = Activate_180_SectionCoverView;
                userType.AddMemberName("Item");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 181:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_181_ItemTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("CoverStoriesCoverItemTemplate");
                userType.AddMemberName("RecommendedItemTemplate");
                userType.AddMemberName("FullBleedBackgroundItemTemplate");
                userType.AddMemberName("FullScreenBleedBackgroundItemTemplate");
                userType.AddMemberName("HeadlineOnlyItemTemplate");
                userType.AddMemberName("InlineGroupHeaderItemTemplate");
                userType.AddMemberName("NotificationItemTemplate");
                userType.AddMemberName("SectionItemTemplate");
                userType.AddMemberName("StandardItemTemplate");
                userType.AddMemberName("StandardItemLargeImageTemplate");
                userType.AddMemberName("StatusItemTemplate");
                userType.AddMemberName("TextOnlyItemTemplate");
                userType.AddMemberName("TopicTagHeaderItemTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 182:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.GroupStyleSelector"));
                userType.Activator = Activate_182_ItemGroupStyleSelector;
                userType.AddMemberName("BlankHeaderStyle");
                userType.AddMemberName("GroupHeaderStyle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 183:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 184:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 185:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_185_Attribution;
                userType.AddMemberName("Item");
                userType.AddMemberName("AvatarUrl");
                userType.AddMemberName("TopLine");
                userType.AddMemberName("BottomLine");
                userType.AddMemberName("Text");
                userType.AddMemberName("Date");
                userType.AddMemberName("ServiceIconGlyph");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 186:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_186_ActionButtons;
                userType.AddMemberName("Item");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 187:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.DetailPage"));
                userType.Activator = Activate_187_ImagePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 188:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_188_CategoryPickerPage;
                userType.AddMemberName("Categories");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 189:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.CategoryPickerTile>"));
                userType.CollectionAdd = VectorAdd_189_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 190:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_190_Collection;
                userType.CollectionAdd = VectorAdd_190_Collection;
                xamlType = userType;
                break;

            case 191:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile"));
                userType.Activator = Activate_191_CategoryPickerTile;
                userType.AddMemberName("Service");
                userType.AddMemberName("ImageURL");
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 192:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_192_TopicTag;
                userType.AddMemberName("Item");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 193:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_193_MagazinesPage;
                userType.AddMemberName("Groups");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 194:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.UserMagazineTileGroup>"));
                userType.CollectionAdd = VectorAdd_194_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 195:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_195_Collection;
                userType.CollectionAdd = VectorAdd_195_Collection;
                xamlType = userType;
                break;

            case 196:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTileGroup"));
                userType.Activator = Activate_196_UserMagazineTileGroup;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 197:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_197_BaseUserControl;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 198:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.BaseUserControl"));
                userType.Activator = Activate_198_MessageToast;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 199:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_199_FenvodexImageParentPage;
                userType.AddMemberName("ShouldShowImages");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 200:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_200_MagazineCarouselTileItemTemplateSelector;
                userType.AddMemberName("BlankTemplate");
                userType.AddMemberName("NormalItemTemplate");
                userType.AddMemberName("ViewMoreItemTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 201:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Controls.FenvodexImageParentPage"));
                userType.Activator = Activate_201_ProfilePage;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 202:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.MagazineCarouselTile>"));
                userType.CollectionAdd = VectorAdd_202_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 203:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_203_Collection;
                userType.CollectionAdd = VectorAdd_203_Collection;
                xamlType = userType;
                break;

            case 204:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseImageTile"));
                userType.Activator = Activate_204_MagazineCarouselTile;
                userType.AddMemberName("Type");
                userType.AddMemberName("OuterWidth");
                userType.AddMemberName("InnerWidth");
                userType.AddMemberName("Margin");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 205:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Enum"));
                userType.AddEnumValue("Normal", Views.HomeFeed.MagazineCarouselTile.ItemType.Normal);
                userType.AddEnumValue("ViewMore", Views.HomeFeed.MagazineCarouselTile.ItemType.ViewMore);
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 206:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_206_SectionPage;
                userType.AddMemberName("Section");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 207:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.PhoneFlyout"));
                userType.AddMemberName("Magazines");
                userType.AddMemberName("Services");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 208:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.PhoneFlyoutMagazine>"));
                userType.CollectionAdd = VectorAdd_208_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 209:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_209_Collection;
                userType.CollectionAdd = VectorAdd_209_Collection;
                xamlType = userType;
                break;

            case 210:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_210_PhoneFlyoutMagazine;
                userType.AddMemberName("TextTitle");
                userType.AddMemberName("BackgroundImage");
                userType.AddMemberName("IconGlyph");
                userType.AddMemberName("Width");
                userType.AddMemberName("Height");
                userType.AddMemberName("Target");
                userType.AddMemberName("IsSelectable");
                userType.AddMemberName("RemoteID");
                userType.AddMemberName("Category");
                userType.AddMemberName("SocialID");
                userType.AddMemberName("IsPrivate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 211:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_211_LayoutAwarePage;
                userType.AddMemberName("CanGoBack");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 212:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.LayoutAwarePage"));
                userType.Activator = Activate_212_RequiredUpdatePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 213:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_213_LoadingPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 214:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_214_ServiceLoginPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 215:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 216:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl"));
                userType.Activator = Activate_216_AboutControl;
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 217:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl"));
                userType.Activator = Activate_217_AccountSettingsControl;
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 218:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl"));
                userType.Activator = Activate_218_ContentGuideSettingsControl;
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 219:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl"));
                userType.Activator = Activate_219_ExternalDebugControl;
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 220:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl"));
                userType.Activator = Activate_220_FLAdminControl;
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 221:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.DataTemplateSelector"));
                userType.Activator = Activate_221_SettingTemplateSelector;
                userType.AddMemberName("StringTemplate");
                userType.AddMemberName("BooleanTemplate");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 222:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl"));
                userType.Activator = Activate_222_InternalSettingsControl;
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 223:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.Settings.SettingsDetailControl"));
                userType.Activator = Activate_223_MutedAuthorsControl;
                userType.AddMemberName("Title");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 224:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.SettingsFlyout"));
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 225:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 226:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 227:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_227_SettingsDetailPage;
                userType.AddMemberName("DetailControl");
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 228:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.DependencyObject"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 229:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 230:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.Page"));
                userType.Activator = Activate_230_SettingsListPage;
                userType.AddMemberName("Settings");
                userType.AddMemberName("NavigationHelper");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 231:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.SettingsOption>"));
                userType.CollectionAdd = VectorAdd_231_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 232:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_232_Collection;
                userType.CollectionAdd = VectorAdd_232_Collection;
                xamlType = userType;
                break;

            case 233:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_233_SettingsOption;
                userType.AddMemberName("Label");
                userType.AddMemberName("Handler");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 234:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.MulticastDelegate"));
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 235:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Delegate"));
                xamlType = userType;
                break;

            case 236:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                xamlType = userType;
                break;

            case 237:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_237_SignInPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 238:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_238_SignUpPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 239:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.AppBar"));
                userType.Activator = Activate_239_TopAppBar;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 240:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 241:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_241_TopicButton;
                userType.AddMemberName("Topic");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 242:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_242_Topic;
                userType.AddMemberName("remoteid");
                userType.AddMemberName("sectionTitle");
                userType.AddMemberName("title");
                userType.AddMemberName("feedType");
                userType.AddMemberName("brick");
                userType.AddMemberName("DisplayTitle");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 243:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Windows.UI.Xaml.Controls.UserControl"));
                userType.Activator = Activate_243_TopicListView;
                userType.AddMemberName("TopicRows");
                userType.AddMemberName("Topics");
                userType.AddMemberName("SelectedTopics");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 244:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.TopicPickerTileRow>"));
                userType.CollectionAdd = VectorAdd_244_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 245:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_245_Collection;
                userType.CollectionAdd = VectorAdd_245_Collection;
                xamlType = userType;
                break;

            case 246:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Models.BaseModel"));
                userType.Activator = Activate_246_TopicPickerTileRow;
                userType.AddMemberName("Tiles");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 247:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("System.Collections.ObjectModel.Collection`1<Fenvodex.Views.HomeFeed.TopicPickerTile>"));
                userType.CollectionAdd = VectorAdd_247_ObservableCollection;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 248:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.Activator = Activate_248_Collection;
                userType.CollectionAdd = VectorAdd_248_Collection;
                xamlType = userType;
                break;

            case 249:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Views.HomeFeed.BaseTile"));
                userType.Activator = Activate_249_TopicPickerTile;
                userType.AddMemberName("IsSelected");
                userType.AddMemberName("SectionTitle");
                userType.AddMemberName("Title");
                userType.AddMemberName("FeedType");
                userType.AddMemberName("Brick");
                userType.AddMemberName("EstimatedWidth");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 250:
                userType = new XamlUserType(this, typeName, type, null);
                userType.CollectionAdd = VectorAdd_250_IList;
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 251:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_251_TopicPickerPage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 252:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.BasePage"));
                userType.Activator = Activate_252_WebSitePage;
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 253:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Fenvodex.Common.LayoutAwarePage"));
                userType.Activator = Activate_253_WebViewPage;
                userType.AddMemberName("IsWebApp");
                userType.AddMemberName("RootElement");
                userType.AddMemberName("AbsoluteCanvas");
                userType.AddMemberName("LastCapturedScreenshot");
                userType.AddMemberName("JavaScriptBridge");
                userType.AddMemberName("BackgroundColorLoaded");
                userType.AddMemberName("BackgroundColorLoading");
                userType.AddMemberName("CanGoBack");
                userType.SetIsLocalType();
                xamlType = userType;
                break;

            case 254:
                xamlType = new XamlSystemBaseType(typeName, type);
                break;

            case 255:
                userType = new XamlUserType(this, typeName, type, null);
                userType.SetIsReturnTypeStub();
                xamlType = userType;
                break;

            case 256:
                userType = new XamlUserType(this, typeName, type, GetXamlTypeByName("Object"));
                userType.SetIsReturnTypeStub();
                userType.SetIsLocalType();
                xamlType = userType;
                break;
            }
            return xamlType;
        }
    }
}
