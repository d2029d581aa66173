namespace Fenvodex.Fenvodex_WindowsPhone_XamlTypeInfo {
    using System;
    using System.Runtime.CompilerServices;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Controls.Primitives;
    using Windows.UI.Xaml.Data;
    using Windows.UI.Xaml.Input;
    using Windows.UI.Xaml.Media;
    using Windows.UI.Xaml.Media.Animation;
    using Windows.UI.Xaml.Navigation;

    internal partial class XamlTypeInfoProvider {
        private object get_74_FenvodexImage_SourceFile(object instance) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            return that.SourceFile;
        }
        private void set_74_FenvodexImage_SourceFile(object instance, object Value) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            that.SourceFile = (global::Windows.Storage.StorageFile)Value;
        }
        private object get_75_FenvodexImage_SourceImage(object instance) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            return that.SourceImage;
        }
        private void set_75_FenvodexImage_SourceImage(object instance, object Value) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            that.SourceImage = (global::Fenvodex.Models.Image)Value;
        }
        private object get_76_FenvodexImage_SourcePreferredSize(object instance) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            return that.SourcePreferredSize;
        }
        private void set_76_FenvodexImage_SourcePreferredSize(object instance, object Value) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            that.SourcePreferredSize = (global::Fenvodex.Controls.FenvodexImage.PreferredSize)Value;
        }
        private object get_77_FenvodexImage_ShouldResize(object instance) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            return that.ShouldResize;
        }
        private void set_77_FenvodexImage_ShouldResize(object instance, object Value) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            that.ShouldResize = (global::System.Boolean)Value;
        }
        private object get_78_FenvodexImage_ShouldCrop(object instance) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            return that.ShouldCrop;
        }
        private void set_78_FenvodexImage_ShouldCrop(object instance, object Value) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            that.ShouldCrop = (global::System.Boolean)Value;
        }
        private object get_79_FenvodexImage_FormatPNG(object instance) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            return that.FormatPNG;
        }
        private void set_79_FenvodexImage_FormatPNG(object instance, object Value) {
            global::Fenvodex.Controls.FenvodexImage that = (global::Fenvodex.Controls.FenvodexImage)instance;
            that.FormatPNG = (global::System.Boolean)Value;
        }
        private object get_80_AccountSectionListPage_Tiles(object instance) {
            global::Fenvodex.Views.AccountSectionListPage that = (global::Fenvodex.Views.AccountSectionListPage)instance;
            return that.Tiles;
        }
        private object get_81_AccountSectionTile_Title(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            return that.Title;
        }
        private void set_81_AccountSectionTile_Title(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_82_AccountSectionTile_Description(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            return that.Description;
        }
        private void set_82_AccountSectionTile_Description(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            that.Description = (global::System.String)Value;
        }
        private object get_83_AccountSectionTile_IsFollowing(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            return that.IsFollowing;
        }
        private void set_83_AccountSectionTile_IsFollowing(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            that.IsFollowing = (global::System.Boolean)Value;
        }
        private object get_84_AccountSectionTile_ShowFollowButton(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            return that.ShowFollowButton;
        }
        private void set_84_AccountSectionTile_ShowFollowButton(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            that.ShowFollowButton = (global::System.Boolean)Value;
        }
        private object get_85_AccountSectionTile_Service(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            return that.Service;
        }
        private void set_85_AccountSectionTile_Service(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            that.Service = (global::System.String)Value;
        }
        private object get_86_AccountSectionTile_PageKey(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            return that.PageKey;
        }
        private void set_86_AccountSectionTile_PageKey(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            that.PageKey = (global::System.String)Value;
        }
        private object get_87_AccountSectionTile_Image(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            return that.Image;
        }
        private void set_87_AccountSectionTile_Image(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountSectionTile that = (global::Fenvodex.Views.HomeFeed.AccountSectionTile)instance;
            that.Image = (global::Fenvodex.Models.Image)Value;
        }
        private object get_88_BaseImageTile_DisplayImageUri(object instance) {
            global::Fenvodex.Views.HomeFeed.BaseImageTile that = (global::Fenvodex.Views.HomeFeed.BaseImageTile)instance;
            return that.DisplayImageUri;
        }
        private void set_88_BaseImageTile_DisplayImageUri(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.BaseImageTile that = (global::Fenvodex.Views.HomeFeed.BaseImageTile)instance;
            that.DisplayImageUri = (global::System.Uri)Value;
        }
        private object get_89_BaseTile_DisplayTitle(object instance) {
            global::Fenvodex.Views.HomeFeed.BaseTile that = (global::Fenvodex.Views.HomeFeed.BaseTile)instance;
            return that.DisplayTitle;
        }
        private void set_89_BaseTile_DisplayTitle(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.BaseTile that = (global::Fenvodex.Views.HomeFeed.BaseTile)instance;
            that.DisplayTitle = (global::System.String)Value;
        }
        private object get_90_BaseTile_DisplayDescription(object instance) {
            global::Fenvodex.Views.HomeFeed.BaseTile that = (global::Fenvodex.Views.HomeFeed.BaseTile)instance;
            return that.DisplayDescription;
        }
        private void set_90_BaseTile_DisplayDescription(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.BaseTile that = (global::Fenvodex.Views.HomeFeed.BaseTile)instance;
            that.DisplayDescription = (global::System.String)Value;
        }
        private object get_91_BaseTile_RemoteID(object instance) {
            global::Fenvodex.Views.HomeFeed.BaseTile that = (global::Fenvodex.Views.HomeFeed.BaseTile)instance;
            return that.RemoteID;
        }
        private void set_91_BaseTile_RemoteID(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.BaseTile that = (global::Fenvodex.Views.HomeFeed.BaseTile)instance;
            that.RemoteID = (global::System.String)Value;
        }
        private object get_92_BugReportPage_IsInternal(object instance) {
            global::Fenvodex.Views.BugReportPage that = (global::Fenvodex.Views.BugReportPage)instance;
            return that.IsInternal;
        }
        private void set_92_BugReportPage_IsInternal(object instance, object Value) {
            global::Fenvodex.Views.BugReportPage that = (global::Fenvodex.Views.BugReportPage)instance;
            that.IsInternal = (global::System.Boolean)Value;
        }
        private object get_93_DetailPage_Item(object instance) {
            global::Fenvodex.Views.DetailPage that = (global::Fenvodex.Views.DetailPage)instance;
            return that.Item;
        }
        private object get_94_CommentsPage_IsLoading(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.IsLoading;
        }
        private object get_95_CommentsPage_IsFailed(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.IsFailed;
        }
        private object get_96_CommentsPage_IsStatus(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.IsStatus;
        }
        private object get_97_CommentsPage_Comments(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.Comments;
        }
        
        private object get_98_CommentaryItem_id(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.id;
        }
        private void set_98_CommentaryItem_id(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.id = (global::System.String)Value;
        }
        private object get_99_CommentaryItem_type(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.type;
        }
        private void set_99_CommentaryItem_type(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.type = (global::System.String)Value;
        }
        private object get_100_CommentaryItem_service(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.service;
        }
        private void set_100_CommentaryItem_service(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.service = (global::System.String)Value;
        }
        private object get_101_CommentaryItem_authorDisplayName(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.authorDisplayName;
        }
        private void set_101_CommentaryItem_authorDisplayName(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.authorDisplayName = (global::System.String)Value;
        }
        private object get_102_CommentaryItem_authorUsername(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.authorUsername;
        }
        private void set_102_CommentaryItem_authorUsername(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.authorUsername = (global::System.String)Value;
        }
        private object get_103_CommentaryItem_userid(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.userid;
        }
        private void set_103_CommentaryItem_userid(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.userid = (global::System.String)Value;
        }
        private object get_104_CommentaryItem_text(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.text;
        }
        private void set_104_CommentaryItem_text(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.text = (global::System.String)Value;
        }
        private object get_105_CommentaryItem_dateCreated(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.dateCreated;
        }
        private void set_105_CommentaryItem_dateCreated(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.dateCreated = (global::System.Nullable<System.Int64>)Value;
        }
        private object get_106_CommentaryItem_authorImage(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.authorImage;
        }
        private void set_106_CommentaryItem_authorImage(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.authorImage = (global::Fenvodex.Models.Image)Value;
        }
        private object get_107_CommentaryItem_sectionLinks(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.sectionLinks;
        }
        private void set_107_CommentaryItem_sectionLinks(object instance, object Value) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            that.sectionLinks = (global::System.Collections.Generic.IList<Fenvodex.Models.SectionLink>)Value;
        }
        private object get_108_SectionLink_type(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.type;
        }
        private void set_108_SectionLink_type(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.type = (global::System.String)Value;
        }
        private object get_109_SectionLink_service(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.service;
        }
        private void set_109_SectionLink_service(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.service = (global::System.String)Value;
        }
        private object get_110_SectionLink_remoteid(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.remoteid;
        }
        private void set_110_SectionLink_remoteid(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.remoteid = (global::System.String)Value;
        }
        private object get_111_SectionLink_title(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.title;
        }
        private void set_111_SectionLink_title(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.title = (global::System.String)Value;
        }
        private object get_112_SectionLink_referringText(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.referringText;
        }
        private void set_112_SectionLink_referringText(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.referringText = (global::System.String)Value;
        }
        private object get_113_SectionLink_linkType(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.linkType;
        }
        private void set_113_SectionLink_linkType(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.linkType = (global::System.String)Value;
        }
        private object get_114_SectionLink_image(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.image;
        }
        private void set_114_SectionLink_image(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.image = (global::Fenvodex.Models.Image)Value;
        }
        private object get_115_SectionLink_userID(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.userID;
        }
        private void set_115_SectionLink_userID(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.userID = (global::System.String)Value;
        }
        private object get_116_SectionLink_username(object instance) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            return that.username;
        }
        private void set_116_SectionLink_username(object instance, object Value) {
            global::Fenvodex.Models.SectionLink that = (global::Fenvodex.Models.SectionLink)instance;
            that.username = (global::System.String)Value;
        }
        private object get_117_CommentaryItem_AuthorSectionLink(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.AuthorSectionLink;
        }
        private object get_118_CommentaryItem_MagazineSectionLink(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.MagazineSectionLink;
        }
        private object get_119_CommentaryItem_AuthorAvatarUri(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.AuthorAvatarUri;
        }
        private object get_120_CommentaryItem_AuthorRemoteId(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.AuthorRemoteId;
        }
        private object get_121_CommentaryItem_DisplayDate(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.DisplayDate;
        }
        private object get_122_CommentaryItem_MagazineImageUri(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.MagazineImageUri;
        }
        private object get_123_CommentaryItem_MagazineTitle(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.MagazineTitle;
        }
        private object get_124_CommentaryItem_MagazineByline(object instance) {
            global::Fenvodex.Models.CommentaryItem that = (global::Fenvodex.Models.CommentaryItem)instance;
            return that.MagazineByline;
        }
        private object get_125_CommentsPage_Likes(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.Likes;
        }
        private object get_126_CommentsPage_Flips(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.Flips;
        }
        private object get_127_CommentsPage_UserAvatarUri(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.UserAvatarUri;
        }
        private object get_128_CommentsPage_TextToDisplay(object instance) {
            global::Fenvodex.Views.CommentsPage that = (global::Fenvodex.Views.CommentsPage)instance;
            return that.TextToDisplay;
        }
        private object get_129_ContentGuidePage_Tiles(object instance) {
            global::Fenvodex.Views.ContentGuidePage that = (global::Fenvodex.Views.ContentGuidePage)instance;
            return that.Tiles;
        }
        private object get_130_ContentGuideCategoryTile_GroupId(object instance) {
            global::Fenvodex.Views.HomeFeed.ContentGuideCategoryTile that = (global::Fenvodex.Views.HomeFeed.ContentGuideCategoryTile)instance;
            return that.GroupId;
        }
        private void set_130_ContentGuideCategoryTile_GroupId(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.ContentGuideCategoryTile that = (global::Fenvodex.Views.HomeFeed.ContentGuideCategoryTile)instance;
            that.GroupId = (global::System.String)Value;
        }
        private object get_131_ContentGuideListView_ShowContentGuideSettings(object instance) {
            global::Fenvodex.Views.HomeFeed.ContentGuideListView that = (global::Fenvodex.Views.HomeFeed.ContentGuideListView)instance;
            return that.ShowContentGuideSettings;
        }
        private void set_131_ContentGuideListView_ShowContentGuideSettings(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.ContentGuideListView that = (global::Fenvodex.Views.HomeFeed.ContentGuideListView)instance;
            that.ShowContentGuideSettings = (global::System.Boolean)Value;
        }
        private object get_132_FenvodexImageParent_ShouldShowImages(object instance) {
            global::Fenvodex.Controls.FenvodexImageParent that = (global::Fenvodex.Controls.FenvodexImageParent)instance;
            return that.ShouldShowImages;
        }
        private object get_133_FindPeopleView_Groups(object instance) {
            global::Fenvodex.Views.FindPeopleView that = (global::Fenvodex.Views.FindPeopleView)instance;
            return that.Groups;
        }
        private object get_134_FollowTileGroup_Tiles(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTileGroup that = (global::Fenvodex.Views.HomeFeed.FollowTileGroup)instance;
            return that.Tiles;
        }
        private void set_134_FollowTileGroup_Tiles(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTileGroup that = (global::Fenvodex.Views.HomeFeed.FollowTileGroup)instance;
            that.Tiles = (global::System.Collections.ObjectModel.ObservableCollection<Fenvodex.Views.HomeFeed.FollowTile>)Value;
        }
        private object get_135_FollowTile_IsFollowing(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.IsFollowing;
        }
        private void set_135_FollowTile_IsFollowing(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.IsFollowing = (global::System.Boolean)Value;
        }
        private object get_136_FollowTile_ShowFollowButton(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.ShowFollowButton;
        }
        private void set_136_FollowTile_ShowFollowButton(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.ShowFollowButton = (global::System.Boolean)Value;
        }
        private object get_137_FollowTile_Title(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.Title;
        }
        private void set_137_FollowTile_Title(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.Title = (global::System.String)Value;
        }
        private object get_138_FollowTile_Description(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.Description;
        }
        private void set_138_FollowTile_Description(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.Description = (global::System.String)Value;
        }
        private object get_139_FollowTile_UserName(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.UserName;
        }
        private void set_139_FollowTile_UserName(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.UserName = (global::System.String)Value;
        }
        private object get_140_FollowTile_Type(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.Type;
        }
        private void set_140_FollowTile_Type(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.Type = (global::System.String)Value;
        }
        private object get_141_FollowTile_Service(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.Service;
        }
        private void set_141_FollowTile_Service(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.Service = (global::System.String)Value;
        }
        private object get_142_FollowTile_UserId(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.UserId;
        }
        private void set_142_FollowTile_UserId(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.UserId = (global::System.String)Value;
        }
        private object get_143_FollowTile_LinkType(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.LinkType;
        }
        private void set_143_FollowTile_LinkType(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.LinkType = (global::System.String)Value;
        }
        private object get_144_FollowTile_FeedType(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.FeedType;
        }
        private void set_144_FollowTile_FeedType(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.FeedType = (global::System.String)Value;
        }
        private object get_145_FollowTile_Image(object instance) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            return that.Image;
        }
        private void set_145_FollowTile_Image(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.FollowTile that = (global::Fenvodex.Views.HomeFeed.FollowTile)instance;
            that.Image = (global::Fenvodex.Models.Image)Value;
        }
        private object get_146_BaseTileGroup_DisplayTitle(object instance) {
            global::Fenvodex.Views.HomeFeed.BaseTileGroup that = (global::Fenvodex.Views.HomeFeed.BaseTileGroup)instance;
            return that.DisplayTitle;
        }
        private void set_146_BaseTileGroup_DisplayTitle(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.BaseTileGroup that = (global::Fenvodex.Views.HomeFeed.BaseTileGroup)instance;
            that.DisplayTitle = (global::System.String)Value;
        }
        
        private object get_147_FindPeopleView_ParentPivot(object instance) {
            global::Fenvodex.Views.FindPeopleView that = (global::Fenvodex.Views.FindPeopleView)instance;
            return that.ParentPivot;
        }
        private object get_148_FindPeopleView_Service(object instance) {
            global::Fenvodex.Views.FindPeopleView that = (global::Fenvodex.Views.FindPeopleView)instance;
            return that.Service;
        }
        private object get_149_FindPeoplePage_Pivots(object instance) {
            global::Fenvodex.Views.FindPeoplePage that = (global::Fenvodex.Views.FindPeoplePage)instance;
            return that.Pivots;
        }
        private object get_150_FindPeoplePagePivot_Service(object instance) {
            global::Fenvodex.Views.FindPeoplePagePivot that = (global::Fenvodex.Views.FindPeoplePagePivot)instance;
            return that.Service;
        }
        private void set_150_FindPeoplePagePivot_Service(object instance, object Value) {
            global::Fenvodex.Views.FindPeoplePagePivot that = (global::Fenvodex.Views.FindPeoplePagePivot)instance;
            that.Service = (global::System.String)Value;
        }
        private object get_151_FindPeoplePagePivot_DefaultGroupTitle(object instance) {
            global::Fenvodex.Views.FindPeoplePagePivot that = (global::Fenvodex.Views.FindPeoplePagePivot)instance;
            return that.DefaultGroupTitle;
        }
        private object get_152_FindPeoplePagePivot_TabBarImageUri(object instance) {
            global::Fenvodex.Views.FindPeoplePagePivot that = (global::Fenvodex.Views.FindPeoplePagePivot)instance;
            return that.TabBarImageUri;
        }
        private object get_153_FollowersPage_Groups(object instance) {
            global::Fenvodex.Views.FollowersPage that = (global::Fenvodex.Views.FollowersPage)instance;
            return that.Groups;
        }
        private object get_154_AccountTOCView_Groups(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountTOCView that = (global::Fenvodex.Views.HomeFeed.AccountTOCView)instance;
            return that.Groups;
        }
        private object get_155_AccountTOCTileGroup_Tiles(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountTOCTileGroup that = (global::Fenvodex.Views.HomeFeed.AccountTOCTileGroup)instance;
            return that.Tiles;
        }
        private void set_155_AccountTOCTileGroup_Tiles(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountTOCTileGroup that = (global::Fenvodex.Views.HomeFeed.AccountTOCTileGroup)instance;
            that.Tiles = (global::System.Collections.ObjectModel.ObservableCollection<Fenvodex.Views.HomeFeed.AccountTOCTile>)Value;
        }
        private object get_156_AccountTOCTile_IsRounded(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountTOCTile that = (global::Fenvodex.Views.HomeFeed.AccountTOCTile)instance;
            return that.IsRounded;
        }
        private void set_156_AccountTOCTile_IsRounded(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountTOCTile that = (global::Fenvodex.Views.HomeFeed.AccountTOCTile)instance;
            that.IsRounded = (global::System.Boolean)Value;
        }
        private object get_157_AccountTOCTile_Service(object instance) {
            global::Fenvodex.Views.HomeFeed.AccountTOCTile that = (global::Fenvodex.Views.HomeFeed.AccountTOCTile)instance;
            return that.Service;
        }
        private void set_157_AccountTOCTile_Service(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.AccountTOCTile that = (global::Fenvodex.Views.HomeFeed.AccountTOCTile)instance;
            that.Service = (global::System.String)Value;
        }
        private object get_158_AllTOCView_Tiles(object instance) {
            global::Fenvodex.Views.HomeFeed.AllTOCView that = (global::Fenvodex.Views.HomeFeed.AllTOCView)instance;
            return that.Tiles;
        }
        private object get_159_ContentGuideListViewItemTemplateSelector_BlankTemplate(object instance) {
            global::Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector that = (global::Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector)instance;
            return that.BlankTemplate;
        }
        private void set_159_ContentGuideListViewItemTemplateSelector_BlankTemplate(object instance, object Value) {
            global::Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector that = (global::Fenvodex.Views.HomeFeed.ContentGuideListViewItemTemplateSelector)instance;
            that.BlankTemplate = (global::Windows.UI.Xaml.DataTemplate)Value;
        }
    }
}
