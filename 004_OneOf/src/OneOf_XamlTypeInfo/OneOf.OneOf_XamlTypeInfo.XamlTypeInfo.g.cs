namespace OneOf.OneOf_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
         private void set_764_NavigationView_CompactModeThresholdWidth(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactModeThresholdWidth = (double) Value;
         }
         private object get_765_NavigationView_IsBackButtonVisible(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible;
         }
         private void set_765_NavigationView_IsBackButtonVisible(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackButtonVisible = (global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible) Value;
         }
         private object get_766_NavigationView_IsSettingsVisible(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible;
         }
         private void set_766_NavigationView_IsSettingsVisible(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsSettingsVisible = (bool) Value;
         }
         private object get_767_NavigationView_IsTitleBarAutoPaddingEnabled(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled;
         }
         private void set_767_NavigationView_IsTitleBarAutoPaddingEnabled(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsTitleBarAutoPaddingEnabled = (bool) Value;
         }
         private object get_768_NavigationView_SelectedItem(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem;
         }
         private void set_768_NavigationView_SelectedItem(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectedItem = (global::System.Object) Value;
         }
         private object get_769_NavigationView_OpenPaneLength(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength;
         }
         private void set_769_NavigationView_OpenPaneLength(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OpenPaneLength = (double) Value;
         }
         private object get_770_NavigationView_PaneHeader(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader;
         }
         private void set_770_NavigationView_PaneHeader(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneHeader = (global::Windows.UI.Xaml.UIElement) Value;
         }
         private object get_771_NavigationView_MenuItems(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItems;
         }
         private object get_772_NavigationView_PaneToggleButtonStyle(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle;
         }
         private void set_772_NavigationView_PaneToggleButtonStyle(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneToggleButtonStyle = (global::Windows.UI.Xaml.Style) Value;
         }
         private object get_773_NavigationView_PaneFooter(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter;
         }
         private void set_773_NavigationView_PaneFooter(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneFooter = (global::Windows.UI.Xaml.UIElement) Value;
         }
         private object get_774_NavigationView_MenuItemsSource(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource;
         }
         private void set_774_NavigationView_MenuItemsSource(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemsSource = (global::System.Object) Value;
         }
         private object get_775_NavigationView_MenuItemContainerStyleSelector(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector;
         }
         private void set_775_NavigationView_MenuItemContainerStyleSelector(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyleSelector = (global::Windows.UI.Xaml.Controls.StyleSelector) Value;
         }
         private object get_776_NavigationView_MenuItemContainerStyle(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle;
         }
         private void set_776_NavigationView_MenuItemContainerStyle(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemContainerStyle = (global::Windows.UI.Xaml.Style) Value;
         }
         private object get_777_NavigationView_IsPaneToggleButtonVisible(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible;
         }
         private void set_777_NavigationView_IsPaneToggleButtonVisible(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneToggleButtonVisible = (bool) Value;
         }
         private object get_778_NavigationView_IsPaneOpen(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen;
         }
         private void set_778_NavigationView_IsPaneOpen(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneOpen = (bool) Value;
         }
         private object get_779_NavigationView_HeaderTemplate(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate;
         }
         private void set_779_NavigationView_HeaderTemplate(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).HeaderTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
         }
         private object get_780_NavigationView_Header(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header;
         }
         private void set_780_NavigationView_Header(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).Header = (global::System.Object) Value;
         }
         private object get_781_NavigationView_FooterMenuItemsSource(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource;
         }
         private void set_781_NavigationView_FooterMenuItemsSource(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItemsSource = (global::System.Object) Value;
         }
         private object get_782_NavigationView_MenuItemTemplateSelector(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector;
         }
         private void set_782_NavigationView_MenuItemTemplateSelector(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplateSelector = (global::Windows.UI.Xaml.Controls.DataTemplateSelector) Value;
         }
         private object get_783_NavigationView_MenuItemTemplate(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate;
         }
         private void set_783_NavigationView_MenuItemTemplate(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).MenuItemTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
         }
         private object get_784_NavigationView_CompactPaneLength(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength;
         }
         private void set_784_NavigationView_CompactPaneLength(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).CompactPaneLength = (double) Value;
         }
         private object get_785_NavigationView_AutoSuggestBox(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox;
         }
         private void set_785_NavigationView_AutoSuggestBox(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AutoSuggestBox = (global::Windows.UI.Xaml.Controls.AutoSuggestBox) Value;
         }
         private object get_786_NavigationView_AlwaysShowHeader(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader;
         }
         private void set_786_NavigationView_AlwaysShowHeader(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).AlwaysShowHeader = (bool) Value;
         }
         private object get_787_NavigationView_DisplayMode(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).DisplayMode;
         }
         private object get_788_NavigationView_FooterMenuItems(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).FooterMenuItems;
         }
         private object get_789_NavigationView_SettingsItem(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SettingsItem;
         }
         private object get_790_NavigationView_ShoulderNavigationEnabled(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled;
         }
         private void set_790_NavigationView_ShoulderNavigationEnabled(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ShoulderNavigationEnabled = (global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled) Value;
         }
         private object get_791_NavigationView_SelectionFollowsFocus(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus;
         }
         private void set_791_NavigationView_SelectionFollowsFocus(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).SelectionFollowsFocus = (global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus) Value;
         }
         private object get_792_NavigationView_PaneTitle(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle;
         }
         private void set_792_NavigationView_PaneTitle(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneTitle = (string) Value;
         }
         private object get_793_NavigationView_PaneDisplayMode(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode;
         }
         private void set_793_NavigationView_PaneDisplayMode(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode) Value;
         }
         private object get_794_NavigationView_PaneCustomContent(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent;
         }
         private void set_794_NavigationView_PaneCustomContent(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).PaneCustomContent = (global::Windows.UI.Xaml.UIElement) Value;
         }
         private object get_795_NavigationView_OverflowLabelMode(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode;
         }
         private void set_795_NavigationView_OverflowLabelMode(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).OverflowLabelMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode) Value;
         }
         private object get_796_NavigationView_IsPaneVisible(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible;
         }
         private void set_796_NavigationView_IsPaneVisible(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsPaneVisible = (bool) Value;
         }
         private object get_797_NavigationView_IsBackEnabled(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled;
         }
         private void set_797_NavigationView_IsBackEnabled(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).IsBackEnabled = (bool) Value;
         }
         private object get_798_NavigationView_ContentOverlay(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay;
         }
         private void set_798_NavigationView_ContentOverlay(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).ContentOverlay = (global::Windows.UI.Xaml.UIElement) Value;
         }
         private object get_799_NavigationView_TemplateSettings(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationView)instance).TemplateSettings;
         }
         private object get_800_NavigationViewItem_Icon(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).Icon;
         }
         private void set_800_NavigationViewItem_Icon(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).Icon = (global::Windows.UI.Xaml.Controls.IconElement) Value;
         }
         private object get_801_NavigationViewItem_CompactPaneLength(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).CompactPaneLength;
         }
         private object get_802_NavigationViewItem_SelectsOnInvoked(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).SelectsOnInvoked;
         }
         private void set_802_NavigationViewItem_SelectsOnInvoked(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).SelectsOnInvoked = (bool) Value;
         }
         private object get_803_NavigationViewItem_MenuItemsSource(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItemsSource;
         }
         private void set_803_NavigationViewItem_MenuItemsSource(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItemsSource = (global::System.Object) Value;
         }
         private object get_804_NavigationViewItem_IsExpanded(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsExpanded;
         }
         private void set_804_NavigationViewItem_IsExpanded(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsExpanded = (bool) Value;
         }
         private object get_805_NavigationViewItem_IsChildSelected(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsChildSelected;
         }
         private void set_805_NavigationViewItem_IsChildSelected(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).IsChildSelected = (bool) Value;
         }
         private object get_806_NavigationViewItem_HasUnrealizedChildren(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).HasUnrealizedChildren;
         }
         private void set_806_NavigationViewItem_HasUnrealizedChildren(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).HasUnrealizedChildren = (bool) Value;
         }
         private object get_807_NavigationViewItem_MenuItems(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).MenuItems;
         }
         private object get_808_NavigationViewItem_InfoBadge(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).InfoBadge;
         }
         private void set_808_NavigationViewItem_InfoBadge(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance).InfoBadge = (global::Microsoft.UI.Xaml.Controls.InfoBadge) Value;
         }
         private object get_809_NavigationViewItemBase_IsSelected(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)instance).IsSelected;
         }
         private void set_809_NavigationViewItemBase_IsSelected(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase)instance).IsSelected = (bool) Value;
         }
         private object get_810_NavHelper_NavigateTo(object instance)
         {
             return global::OneOf.Helpers.NavHelper.GetNavigateTo((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance);
         }
         private void set_810_NavHelper_NavigateTo(object instance, object Value)
         {
             global::OneOf.Helpers.NavHelper.SetNavigateTo((global::Microsoft.UI.Xaml.Controls.NavigationViewItem)instance, (global::System.Type) Value);
         }
         private object get_811_ImageIcon_Source(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.ImageIcon)instance).Source;
         }
         private void set_811_ImageIcon_Source(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.ImageIcon)instance).Source = (global::Windows.UI.Xaml.Media.ImageSource) Value;
         }
         private object get_812_InfoBar_Content(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content;
         }
         private void set_812_InfoBar_Content(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Content = (global::System.Object) Value;
         }
         private object get_813_InfoBar_Title(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title;
         }
         private void set_813_InfoBar_Title(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Title = (string) Value;
         }
         private object get_814_InfoBar_IsOpen(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen;
         }
         private void set_814_InfoBar_IsOpen(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsOpen = (bool) Value;
         }
         private object get_815_InfoBar_Message(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message;
         }
         private void set_815_InfoBar_Message(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Message = (string) Value;
         }
         private object get_816_InfoBar_Severity(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity;
         }
         private void set_816_InfoBar_Severity(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).Severity = (global::Microsoft.UI.Xaml.Controls.InfoBarSeverity) Value;
         }
         private object get_817_InfoBar_CloseButtonCommand(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand;
         }
         private void set_817_InfoBar_CloseButtonCommand(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommand = (global::System.Windows.Input.ICommand) Value;
         }
         private object get_818_InfoBar_IsIconVisible(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible;
         }
         private void set_818_InfoBar_IsIconVisible(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsIconVisible = (bool) Value;
         }
         private object get_819_InfoBar_IsClosable(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable;
         }
         private void set_819_InfoBar_IsClosable(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IsClosable = (bool) Value;
         }
         private object get_820_InfoBar_IconSource(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource;
         }
         private void set_820_InfoBar_IconSource(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).IconSource = (global::Microsoft.UI.Xaml.Controls.IconSource) Value;
         }
         private object get_821_InfoBar_ContentTemplate(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate;
         }
         private void set_821_InfoBar_ContentTemplate(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ContentTemplate = (global::Windows.UI.Xaml.DataTemplate) Value;
         }
         private object get_822_InfoBar_CloseButtonStyle(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle;
         }
         private void set_822_InfoBar_CloseButtonStyle(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonStyle = (global::Windows.UI.Xaml.Style) Value;
         }
         private object get_823_InfoBar_CloseButtonCommandParameter(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter;
         }
         private void set_823_InfoBar_CloseButtonCommandParameter(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).CloseButtonCommandParameter = (global::System.Object) Value;
         }
         private object get_824_InfoBar_ActionButton(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton;
         }
         private void set_824_InfoBar_ActionButton(object instance, object Value)
         {
             ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).ActionButton = (global::Windows.UI.Xaml.Controls.Primitives.ButtonBase) Value;
         }
         private object get_825_InfoBar_TemplateSettings(object instance)
         {
             return ((global::Microsoft.UI.Xaml.Controls.InfoBar)instance).TemplateSettings;
         }
         private object get_826_ShellPage_ViewModel(object instance)
         {
             return ((global::OneOf.Views.ShellPage)instance).ViewModel;
         }
         private object get_827_ShellPage_IsDarkTheme(object instance)
         {
             return ((global::OneOf.Views.ShellPage)instance).IsDarkTheme;
         }
         private object get_828_WatchesDetailControl_ViewModel(object instance)
         {
             return ((global::OneOf.Views.WatchesDetailControl)instance).ViewModel;
         }
         private object get_829_WatchesViewModel_Selected(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).Selected;
         }
         private void set_829_WatchesViewModel_Selected(object instance, object Value)
         {
             ((global::OneOf.ViewModels.WatchesViewModel)instance).Selected = (global::OneOf.Core.Models.Watch) Value;
         }
         private object get_830_WatchesViewModel_Watches(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).Watches;
         }
         private object get_831_WatchesViewModel_SearchText(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).SearchText;
         }
         private void set_831_WatchesViewModel_SearchText(object instance, object Value)
         {
             ((global::OneOf.ViewModels.WatchesViewModel)instance).SearchText = (string) Value;
         }
         private object get_832_WatchesViewModel_FromDate(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).FromDate;
         }
         private void set_832_WatchesViewModel_FromDate(object instance, object Value)
         {
             ((global::OneOf.ViewModels.WatchesViewModel)instance).FromDate = (global::System.Nullable<global::System.DateTimeOffset>) Value;
         }
         private object get_833_WatchesViewModel_ToDate(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).ToDate;
         }
         private void set_833_WatchesViewModel_ToDate(object instance, object Value)
         {
             ((global::OneOf.ViewModels.WatchesViewModel)instance).ToDate = (global::System.Nullable<global::System.DateTimeOffset>) Value;
         }
         private object get_834_WatchesViewModel_Searched(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).Searched;
         }
         private void set_834_WatchesViewModel_Searched(object instance, object Value)
         {
             ((global::OneOf.ViewModels.WatchesViewModel)instance).Searched = (bool) Value;
         }
         private object get_835_WatchesViewModel_LoadDataCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).LoadDataCommand;
         }
         private object get_836_WatchesViewModel_AddCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).AddCommand;
         }
         private object get_837_WatchesViewModel_RemoveCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).RemoveCommand;
         }
         private object get_838_WatchesViewModel_GenerateDataCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).GenerateDataCommand;
         }
         private object get_839_WatchesViewModel_DuplicateCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).DuplicateCommand;
         }
         private object get_840_WatchesViewModel_SearchCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).SearchCommand;
         }
         private object get_841_WatchesViewModel_ClearSearchCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).ClearSearchCommand;
         }
         private object get_842_WatchesViewModel_ClearFromDateCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).ClearFromDateCommand;
         }
         private object get_843_WatchesViewModel_ClearToDateCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).ClearToDateCommand;
         }
         private object get_844_WatchesViewModel_SaveCommand(object instance)
         {
             return ((global::OneOf.ViewModels.WatchesViewModel)instance).SaveCommand;
         }
         private object get_845_MarkdownTextBlock_Text(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Text;
         }
         private void set_845_MarkdownTextBlock_Text(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).Text = (string) Value;
         }
         private object get_846_MarkdownTextBlock_ImageMaxWidth(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ImageMaxWidth;
         }
         private void set_846_MarkdownTextBlock_ImageMaxWidth(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ImageMaxWidth = (double) Value;
         }
         private object get_847_MarkdownTextBlock_ImageMaxHeight(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ImageMaxHeight;
         }
         private void set_847_MarkdownTextBlock_ImageMaxHeight(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ImageMaxHeight = (double) Value;
         }
         private object get_848_MarkdownTextBlock_ImageStretch(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ImageStretch;
         }
         private void set_848_MarkdownTextBlock_ImageStretch(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).ImageStretch = (global::Windows.UI.Xaml.Media.Stretch) Value;
         }
         private object get_849_MarkdownTextBlock_CodeBorderThickness(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeBorderThickness;
         }
         private void set_849_MarkdownTextBlock_CodeBorderThickness(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeBorderThickness = (global::Windows.UI.Xaml.Thickness) Value;
         }
         private object get_850_MarkdownTextBlock_InlineCodeBorderThickness(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeBorderThickness;
         }
         private void set_850_MarkdownTextBlock_InlineCodeBorderThickness(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeBorderThickness = (global::Windows.UI.Xaml.Thickness) Value;
         }
         private object get_851_MarkdownTextBlock_InlineCodePadding(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodePadding;
         }
         private void set_851_MarkdownTextBlock_InlineCodePadding(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodePadding = (global::Windows.UI.Xaml.Thickness) Value;
         }
         private object get_852_MarkdownTextBlock_InlineCodeMargin(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeMargin;
         }
         private void set_852_MarkdownTextBlock_InlineCodeMargin(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).InlineCodeMargin = (global::Windows.UI.Xaml.Thickness) Value;
         }
         private object get_853_MarkdownTextBlock_CodeMargin(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeMargin;
         }
         private void set_853_MarkdownTextBlock_CodeMargin(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodeMargin = (global::Windows.UI.Xaml.Thickness) Value;
         }
         private object get_854_MarkdownTextBlock_CodePadding(object instance)
         {
             return ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodePadding;
         }
         private void set_854_MarkdownTextBlock_CodePadding(object instance, object Value)
         {
             ((global::Microsoft.Toolkit.Uwp.UI.Controls.MarkdownTextBlock)instance).CodePadding = (global::Windows.UI.Xaml.Thickness) Value;
         }
    }
}
