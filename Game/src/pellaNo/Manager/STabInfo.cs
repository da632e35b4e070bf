/*
 * Pairs a tab's button data with a flag marking whether the tab is active.
 */
using pellaNo.Objects;

namespace pellaNo.Manager
{
    public class STabInfo
    {
        public SButtonInfo buttonInfo;
        public bool        isActive;
    }
}
