/*
 * Supplies Chinese text for four DevExpress control families: grids, toolbars and ribbons, tabbed
 * document managers, and layout controls. Each class overrides its base localizer's
 * GetLocalizedString, switches on the requested string id and returns a fixed Chinese string. Any
 * id without a case here falls through to the base implementation, so untranslated items keep the
 * library's default text instead of failing. The classes hold no fields, so one instance can serve
 * every control of its family. None of them takes effect until an instance is installed as the
 * active localizer for that family.
 */
using DevExpress.XtraBars.Localization;
using DevExpress.XtraGrid.Localization;

namespace XdCxRhDW
{
    /// <summary>
    /// 实现Gridview控件的本地语言化,使表格控件以汉语显示
    /// </summary>
    class ChsGridLocalizer : GridLocalizer
    {

        /// <summary>
        /// The grid calls this whenever it needs a caption for its built-in menus, find panel,
        /// customization form or filter builder. A matched id returns its Chinese text at once, and
        /// everything else goes to the base class.
        /// </summary>
        public override string GetLocalizedString(GridStringId id)
        {
            // Every case returns directly, so no break is needed and the order of cases has no
            // effect. Adding a second case for an id already listed will not compile, because C#
            // rejects duplicate case labels.
            switch (id)
            {
                #region 常用菜单

                case GridStringId.MenuColumnSortAscending:
                    return "升序排列";

                case GridStringId.MenuColumnSortDescending:
                    return "降序排列";

                case GridStringId.MenuColumnUnGroup:
                    return "取消分组";

                case GridStringId.MenuColumnGroup:
                    return "分组";

                case GridStringId.MenuGroupPanelShow:
                    return "显示分组面板";

                case GridStringId.MenuGroupPanelHide:
                    return "隐藏分组面板";

               case GridStringId.MenuColumnRemoveColumn:
                    return "移除列";

                case GridStringId.MenuColumnColumnCustomization:
                    return "列选择";

                case GridStringId.MenuColumnBestFit:
                    return "最佳匹配";

                case GridStringId.MenuColumnBestFitAllColumns:
                    return "最佳匹配(所有列)";


                // The auto-filter row and the find panel that follow each have separate show and
                // hide ids, so both states of each toggle need their own text.
                case GridStringId.MenuColumnFilterEditor:   //筛选
                    return "自定义筛选";

                case GridStringId.MenuColumnFindFilterShow:
                    return "显示搜索面板";
                case GridStringId.MenuColumnFindFilterHide:
                    return "隐藏搜索面板";
                case GridStringId.MenuColumnAutoFilterRowShow:
                    return "显示自动过滤";
                case GridStringId.MenuColumnAutoFilterRowHide:
                    return "隐藏自动过滤";

                // The null prompt is the placeholder shown while the find box is empty; the next
                // four ids label the find panel's buttons.
                case GridStringId.FindControlNullPrompt:          //筛选面板文本
                    return "输入搜索文本...";
                case GridStringId.FindControlFindButton:          //筛选面板搜索按钮文本
                    return "搜索";
                case GridStringId.FindControlClearButton:          //筛选面板清除按钮文本
                    return "清除";
                case GridStringId.FindControlFindNextButton:          //筛选面板下一个按钮文本
                    return "下一项";
                case GridStringId.FindControlFindPrevButton:          //筛选面板上一个按钮文本
                    return "上一项";

                // Titles the customization form; the hint below is the text it shows for its list
                // of columns.
                case GridStringId.CustomizationCaption:
                    return "自定义";
                case GridStringId.CustomizationFormColumnHint:         //列表设置面板
                    return "拖拽列到此处以自定义布局";

                // Shown in the empty group panel until a column is dragged onto it.
                case GridStringId.GridGroupPanelText:         //分组面板
                    return "拖拽列到此处以分组";
                #endregion

                case GridStringId.MenuColumnShowColumn:
                    return "显示此列";


                // The first id acts on the column whose menu was opened, the second on every
                // sorted column, so each needs its own entry.
                case GridStringId.MenuColumnClearSorting://取消排序
                    return "清除排序";
                case GridStringId.MenuColumnClearAllSorting://清除所有排序
                    return "清除所有排序";

                    // This returns the same text as CustomizationCaption above; different ids may
                    // share a string, only a repeated id is rejected.
                    case GridStringId.FilterPanelCustomizeButton:                         //自定义  筛选器面板
                    return "自定义";
                    // Button labels of the filter builder dialog, whose title comes from
                    // FilterBuilderCaption further down.
                    case GridStringId.FilterBuilderOkButton:                  //"确定"
                    return "确定";
                    case GridStringId.FilterBuilderCancelButton:           //"取消"
                    return "取消";
                    case GridStringId.FilterBuilderApplyButton:               //"应用";
                    return "应用";

                // Group panel menu entries that expand, collapse or clear all grouping at once.
                case GridStringId.MenuGroupPanelFullExpand:           //"全部展开"
                    return "全部展开";
                case GridStringId.MenuGroupPanelFullCollapse:           //"全部折叠"
                    return "全部折叠";
                case GridStringId.MenuGroupPanelClearGrouping:     //分组面板清除分组
                    return "清除分组";

                    case GridStringId.FilterBuilderCaption:
                    return "筛选条件";


                    case GridStringId.MenuColumnClearFilter:
                    return "取消过滤";
            }
            // Reached for every id not matched above, so the base class returns the library's own
            // text for it. Removing a case therefore reverts that item to the default language
            // rather than leaving it blank.
            return base.GetLocalizedString(id);
        }
    }



    /// <summary>
    /// 实现BarManager控件的本地语言化,使工具栏及功能区以汉语显示
    /// </summary>
    class ChsBarLocalizer : BarLocalizer
    {
        /// <summary>
        /// Toolbar and ribbon captions resolve through this override, and ids not handled in the
        /// switch keep the base class text.
        /// </summary>
        public override string GetLocalizedString(BarString id)
        {
            switch (id)
            {
                case BarString.CloseButton:
                    return "关闭";
                // Quick access toolbar menu entries for adding or removing a command and for
                // customizing the toolbar.
                case BarString.RibbonToolbarAdd:
                    return "添加快速访问工具栏";
                case BarString.RibbonToolbarRemove:
                    return "移除快速访问工具栏";
                case BarString.RibbonToolbarMinimizeRibbon:
                    return "最小化功能区";
                // The Ctrl+F1 in this text and in the expand text below is only part of the label.
                // Returning it neither binds nor changes any shortcut, so it has to be kept in
                // step with the ribbon's real key handling by hand.
                case BarString.RibbonCollapseRibbon:
                    return "最小化任务栏(Ctrl+F1)";
                case BarString.RibbonShowTabsOnly:
                    return "在任务栏中只显示标签名";
                case BarString.RibbonToolbarCustomize:
                    return "自定义工具栏";
                case BarString.RibbonExpandRibbon:
                    return "展开任务栏(Ctrl+F1)";
                case BarString.RibbonAlwaysShowRibbon:
                    return "始终展开任务栏";
                case BarString.RestoreButton:
                    return "还原";
                case BarString.MinimizeButton:
                    return "最小化";
                case BarString.CustomizeWindowCaption:
                    return "自定义";
                case BarString.ToolBarMenu:
                    return "工具栏";
            }
            // All other bar strings fall back to the base BarLocalizer.
            return base.GetLocalizedString(id);
        }
    }



    /// <summary>
    /// 实现DocumentManager控件的本地语言化, 
    /// 就是把DocumentManager控件的显示能够以汉语的方式显示出来.
    /// <remarks>
    /// <code> DocumentManagerLocalizer.Active = new ChsDocumentManagerLocalizer();</code>
    /// </remarks>
    /// </summary>
    class ChsDocumentManagerLocalizer : DevExpress.XtraBars.Docking2010.DocumentManagerLocalizer
    {
        /// <summary>
        /// Supplies captions for the document manager's window list and close commands, plus the
        /// confirmation texts shown before closing.
        /// </summary>
        public override string GetLocalizedString(DevExpress.XtraBars.Docking2010.DocumentManagerStringId id)
        {
            switch (id)
            {
                // CloseAllDocuments and CloseAllDocumentsCaption further down are separate ids
                // with their own texts, so changing one leaves the other as it is.
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.CloseAllDocuments:
                    return "关闭所有文档";
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.Documents:
                    return "窗体...";

                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.DocumentsCaption:
                    return "激活";
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.Close:
                    return "关闭窗体";
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.CloseAllDocumentsCaption:
                    return "关闭所有";

                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.MenuFilterName:
                    return "名称";
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.MenuFilterPath:
                    return "路径";
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.MenuFilterWindow:
                    return "窗口";
                #region 弹窗
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.CloseAllConfirmMsg:
                    return "确定关闭所有文档";
                // The {0} placeholder is where the document's name goes when the message is
                // formatted. Edited text must keep it and must not add unescaped braces, or
                // formatting will fail or drop the name.
                case DevExpress.XtraBars.Docking2010.DocumentManagerStringId.CloseConfirmMsg:
                    return "确定关闭文档[{0}]?";

                    #endregion

            }
            // Ids not listed keep the base DocumentManagerLocalizer text.
            return base.GetLocalizedString(id);
        }

    }



    /// <summary>
    /// 实现LayoutControl控件的本地语言化,
    /// 就是把LayoutControl控件的显示能够以汉语的方式显示出来.
    /// <remarks>
    /// <code> LayoutLocalizer.Active = new ChsLayoutLocalizer();</code>
    /// </remarks>
    /// </summary>
    class ChsLayoutLocalizer : DevExpress.XtraLayout.Localization.LayoutLocalizer
    {
        /// <summary>
        /// Covers the layout customization form, its undo, redo, load and save menu with tooltips,
        /// and the design-time context menus for items and groups.
        /// </summary>
        public override string GetLocalizedString(DevExpress.XtraLayout.Localization.LayoutStringId id)
        {
            switch (id)
            {
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionAddNewItem:
                    return "添加项";

                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization:
                    return "定制面板";
                // The key combinations here are text only; returning them neither registers nor
                // alters the shortcuts the layout control handles.
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuUndo://"撤销(Ctrl+Z)";
                    return "撤销(Ctrl+Z)";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuRedo://"重复(Ctrl+Y)"
                    return "重复(Ctrl+Y)";

                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuLoadFromXml://"加载(Ctrl+O)";
                    return "加载(Ctrl+O)";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuSaveToXml://"保存(Ctrl+S)";
                    return "保存(Ctrl+S)";


                // Tooltips are separate ids from the menu captions above, so changing a caption
                // leaves its tooltip untouched.
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuUndo_ToolTip://"撤销上次操作";
                    return "撤销上次操作";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuRedo_ToolTip://"重复上次操作";
                    return "重复上次操作";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuSaveToXml_ToolTip://"将布局信息保存在xml文件中";
                    return "将布局信息保存在xml文件中";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomization_MenuLoadFromXml_ToolTip://"从xml文件中加载布局信息";
                    return "从xml文件中加载布局信息";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomize://"自定义";
                    return "自定义";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomizeAddGroup://"分组";
                    return "分组";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomizeAllowCustomization:
                    return "树状视图";
                case DevExpress.XtraLayout.Localization.LayoutStringId.HiddenItemsPageTitle:
                    return "隐藏条目";
                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomizeCreateEmptySpaceItem:
                    return "空白区域项目";

                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomizeRestoreRemovedItems:
                    return "隐藏数据项";

                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomizeLabel://"标签";
                    return "标签";

                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomizeItemSeparator://"分隔符";
                    return "分隔符";

                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionCustomizeSplitter://"拆分器";
                    return "拆分器";

                case DevExpress.XtraLayout.Localization.LayoutStringId.CaptionHideCustomizationForm:
                    return "隐藏布局面板";


                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationBestFit://"最佳匹配";
                    return "最佳匹配";

                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationConstrainedSize://"强制限定大小";
                    return "强制限定大小";

                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationReset://"重置";
                    return "重置";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationSpringing://"允许改变大小";
                    return "允许改变大小";

                // The keep-size submenu and its width and height choices each have their own id.
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationKeepSizeMenu://"锁定大小";
                    return "锁定大小";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationKeepWidth://"锁定宽度";
                    return "锁定宽度";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationKeepHeight://"锁定高度";
                    return "锁定高度";

                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationRename://"重命名";
                    return "重命名";

                    #region DesignTimeContextMenuCustomizationTextOptions
                // Label options for an item: None and Hide switch the label on or off, Top,
                // Bottom, Left and Right place it, and TextOptions is the submenu caption.
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationTextOptions_None:
                    return "显示文本";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationTextOptions_Hide:
                    return "隐藏文本";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationTextOptions://"文本位置";
                    return "文本位置";


                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationTextOptions_Top://"上方";
                    return "上方";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationTextOptions_Bottom://"下方";
                    return "下方";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationTextOptions_Left://"左边";
                    return "左边";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuCustomizationTextOptions_Right://"右边";
                    return "右边";
                #endregion
                // Shares its text with HiddenItemsPageTitle above.
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuEmptySpaceItemRemove://"隐藏条目";
                    return "隐藏条目";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuGroupGroup://"分组";
                    return "分组";

                // Group context menu entries for tabbed groups, empty space items, ungrouping, the
                // group's view style and adding or removing tab pages.
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuGroupTabbedGroup://"创建群组标签页";
                    return "创建群组标签页";
                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuGroupAddEmptySpace://"创建空白区域项";
                    return "创建空白区域项";

                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuGroupUnGroup://"取消分组";
                    return "取消分组";

                // The template statement and the flow, main and table layout kinds are separate
                // ids, so each needs its own text.
                case DevExpress.XtraLayout.Localization.LayoutStringId.FormatStringTemplateStatement://"转换为";
                    return "转换为";

                case DevExpress.XtraLayout.Localization.LayoutStringId.FormatStringTemplateLayout_Flow://"流式布局";
                    return "流式布局";

                case DevExpress.XtraLayout.Localization.LayoutStringId.FormatStringTemplateLayout_Main://"常规布局";
                    return "常规布局";

                case DevExpress.XtraLayout.Localization.LayoutStringId.FormatStringTemplateLayout_Table://"表格布局";
                    return "表格布局";

                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuGroupViewType://"分组样式";
                    return "分组样式";

                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuGroupRemoveGroupPage://"解除分组标签页";
                    return "解除分组标签页";

                case DevExpress.XtraLayout.Localization.LayoutStringId.DesignTimeContextMenuGroupAddGroupPage://"添加标签页";
                    return "添加标签页";
            }
            // Any layout id not listed falls back to the base LayoutLocalizer text.
            return base.GetLocalizedString(id);
        }
    }
}
