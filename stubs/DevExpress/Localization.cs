// Stand-in for DevExpress WinForms localization: the four localizer bases that this project derives from,
// with the ids it names. Each gives an English text until the program sets Active to its own localizer.
using System.Text.RegularExpressions;

namespace DevExpress.Utils.Localization
{
    /// <summary>每种本地化器各有自己的 Active</summary>
    public class XtraLocalizer<TLocalizer, TId> where TLocalizer : new() where TId : System.Enum
    {
        public static TLocalizer Active { get; set; } = new TLocalizer();

        /// <summary>按编号的名字给出英文, 如 CloseAllDocuments -> "Close All Documents"</summary>
        public virtual string GetLocalizedString(TId id)
        {
            // Builds the text from the id's name, turning underscores and each lower-to-upper case
            // change into spaces, so FindControlNullPrompt gives "Find Control Null Prompt".
            // DevExpress instead keeps a table of written English texts, so most ids read
            // differently in this stub.
            return Regex.Replace(id.ToString().Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}

namespace DevExpress.XtraGrid.Localization
{
    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnUnGroup, MenuColumnGroup,
        MenuGroupPanelShow, MenuGroupPanelHide, MenuColumnRemoveColumn, MenuColumnColumnCustomization,
        MenuColumnBestFit, MenuColumnBestFitAllColumns, MenuColumnFilterEditor, MenuColumnFindFilterShow,
        MenuColumnFindFilterHide, MenuColumnAutoFilterRowShow, MenuColumnAutoFilterRowHide,
        FindControlNullPrompt, FindControlFindButton, FindControlClearButton, FindControlFindNextButton,
        FindControlFindPrevButton, CustomizationCaption, CustomizationFormColumnHint, GridGroupPanelText,
        MenuColumnShowColumn, MenuColumnClearSorting, MenuColumnClearAllSorting,
        FilterPanelCustomizeButton, FilterBuilderOkButton, FilterBuilderCancelButton,
        FilterBuilderApplyButton, MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse,
        MenuGroupPanelClearGrouping, FilterBuilderCaption, MenuColumnClearFilter
    }

    public class GridLocalizer : DevExpress.Utils.Localization.XtraLocalizer<GridLocalizer, GridStringId>
    {
        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                // Only these four grid ids have written English here. Every other grid id, and
                // every bar, document manager and layout id, falls back to the name-derived text.
                case GridStringId.MenuColumnSortAscending: return "Sort Ascending";
                case GridStringId.MenuColumnSortDescending: return "Sort Descending";
                case GridStringId.MenuColumnClearSorting: return "Clear Sorting";
                case GridStringId.MenuColumnRemoveColumn: return "Hide This Column";
            }
            return base.GetLocalizedString(id);
        }
    }
}

namespace DevExpress.XtraBars.Localization
{
    public enum BarString
    {
        CloseButton, RibbonToolbarAdd, RibbonToolbarRemove, RibbonToolbarMinimizeRibbon,
        RibbonCollapseRibbon, RibbonShowTabsOnly, RibbonToolbarCustomize, RibbonExpandRibbon,
        RibbonAlwaysShowRibbon, RestoreButton, MinimizeButton, CustomizeWindowCaption, ToolBarMenu
    }

    public class BarLocalizer : DevExpress.Utils.Localization.XtraLocalizer<BarLocalizer, BarString>
    {
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    public enum DocumentManagerStringId
    {
        CloseAllDocuments, Documents, DocumentsCaption, Close, CloseAllDocumentsCaption, MenuFilterName,
        MenuFilterPath, MenuFilterWindow, CloseAllConfirmMsg, CloseConfirmMsg
    }

    public class DocumentManagerLocalizer : DevExpress.Utils.Localization.XtraLocalizer<DocumentManagerLocalizer, DocumentManagerStringId>
    {
    }
}

namespace DevExpress.XtraLayout.Localization
{
    public enum LayoutStringId
    {
        CaptionAddNewItem, CaptionCustomization, CaptionCustomization_MenuUndo,
        CaptionCustomization_MenuRedo, CaptionCustomization_MenuLoadFromXml,
        CaptionCustomization_MenuSaveToXml, CaptionCustomization_MenuUndo_ToolTip,
        CaptionCustomization_MenuRedo_ToolTip, CaptionCustomization_MenuSaveToXml_ToolTip,
        CaptionCustomization_MenuLoadFromXml_ToolTip, CaptionCustomize, CaptionCustomizeAddGroup,
        CaptionCustomizeAllowCustomization, HiddenItemsPageTitle, CaptionCustomizeCreateEmptySpaceItem,
        CaptionCustomizeRestoreRemovedItems, CaptionCustomizeLabel, CaptionCustomizeItemSeparator,
        CaptionCustomizeSplitter, CaptionHideCustomizationForm, DesignTimeContextMenuCustomizationBestFit,
        DesignTimeContextMenuCustomizationConstrainedSize, DesignTimeContextMenuCustomizationReset,
        DesignTimeContextMenuCustomizationSpringing, DesignTimeContextMenuCustomizationKeepSizeMenu,
        DesignTimeContextMenuCustomizationKeepWidth, DesignTimeContextMenuCustomizationKeepHeight,
        DesignTimeContextMenuCustomizationRename, DesignTimeContextMenuCustomizationTextOptions_None,
        DesignTimeContextMenuCustomizationTextOptions_Hide, DesignTimeContextMenuCustomizationTextOptions,
        DesignTimeContextMenuCustomizationTextOptions_Top,
        DesignTimeContextMenuCustomizationTextOptions_Bottom,
        DesignTimeContextMenuCustomizationTextOptions_Left,
        DesignTimeContextMenuCustomizationTextOptions_Right, DesignTimeContextMenuEmptySpaceItemRemove,
        DesignTimeContextMenuGroupGroup, DesignTimeContextMenuGroupTabbedGroup,
        DesignTimeContextMenuGroupAddEmptySpace, DesignTimeContextMenuGroupUnGroup,
        FormatStringTemplateStatement, FormatStringTemplateLayout_Flow, FormatStringTemplateLayout_Main,
        FormatStringTemplateLayout_Table, DesignTimeContextMenuGroupViewType,
        DesignTimeContextMenuGroupRemoveGroupPage, DesignTimeContextMenuGroupAddGroupPage
    }

    public class LayoutLocalizer : DevExpress.Utils.Localization.XtraLocalizer<LayoutLocalizer, LayoutStringId>
    {
    }
}
