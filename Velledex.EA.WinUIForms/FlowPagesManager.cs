/*
 * Keeps an ordered list of wizard pages for the flow-configuration screens, rebuilt whenever the
 * shared fluid's ID changes, and uses it to validate pages and to enable or disable the pages
 * ahead of the current one. A single instance, reached through Instance, holds every page
 * registered by AddPage, keyed by PageName. The fluid-change handler picks pages from that
 * dictionary, so pages must be added before the ID first changes. Callers set CurrentPage, then
 * call Next, ValidateState or MultipleNext, which find pages by their position in the ordered
 * list. GetPage and GetTag translate between pages and the tag strings carried by FlowNavigation
 * states, and CountMovement turns two tags into a signed step count.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace Velledex.EA.WinUIForms
{
    internal class FlowPagesManager
    {
        /// <summary>
        /// Keys used both for AddPage registration (through each page's PageName) and for lookups
        /// in allFlowPages; a page's PageName must equal one of these for the switches below to
        /// find it.
        /// </summary>
        internal static class FlowPages
        {
            public const string UnitsPage = "UnitsPage";
            public const string FluidSelectionPage = "FluidSelectionPage";
            public const string FluidCompositionPage = "FluidCompositionPage";
            public const string AGAGcm1Page = "AGAGcm1Page";
            public const string AGAGcm2Page = "AGAGcm2Page";
            public const string ISOPhysPropPage = "ISOPhysPropPage";
            public const string CustomGasPage = "CustomGasPage";
            public const string CustomLiquidTPage = "CustomLiquidTPage";
            public const string FluidPropertiesPage = "FluidPropertiesPage";
            public const string PrimaryElementSelectionPage = "PrimaryElementSelectionPage";
            public const string PrimaryElementCalibrationPage = "PrimaryElementCalibrationPage";
            public const string SaturatedSteamPropertiesPage = "SaturatedSteamPropertiesPage";
        }

        /// <summary>
        /// Returned by MultipleNext when no page fails validation, so callers compare against it;
        /// it stays null unless a caller assigns it.
        /// </summary>
        public IFlowPage NullPage;

        /// <summary>
        /// Every position-based method starts from IndexOf(currentPage); if it is not in the
        /// ordered list, IndexOf gives -1 and "the page after it" becomes index 0.
        /// </summary>
        private IFlowPage currentPage;

        /// <summary>
        /// Ordered pages for the current fluid; only OnFluidChanged fills it, so it stays empty
        /// until the fluid ID first changes.
        /// </summary>
        private List<IFlowPage> listFlowPages = new List<IFlowPage>();
        /// <summary>
        /// Every registered page by PageName; the ordered list and GetPage both index into it,
        /// which throws KeyNotFoundException for a key that was never added.
        /// </summary>
        private Dictionary<string, IFlowPage> allFlowPages = new Dictionary<string, IFlowPage>();

        /// <summary>
        /// Created eagerly, so the constructor's subscription to SystemState's fluid runs when this
        /// type is first used.
        /// </summary>
        private static FlowPagesManager instance = new FlowPagesManager();


        private FlowPagesManager()
        {
            SystemState.Instance.Fluid.PropertyChanged += OnFluidChanged;
        }

        /// <summary>
        /// Rebuilds the page order as Units, Fluid Selection, the fluid-specific pages, then
        /// Primary Element Selection; the Calibration page is never placed in this list.
        /// </summary>
        private void OnFluidChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes on the fluid leave the current order untouched.
            if (e.PropertyName == "ID")
            {
                listFlowPages.Clear();
                listFlowPages.Add(allFlowPages[FlowPages.UnitsPage]);
                listFlowPages.Add(allFlowPages[FlowPages.FluidSelectionPage]);
                // These are the same fluid IDs that FlowNavigation's transition conditions test,
                // so the two orders line up. For example, ID 2 gives Units, Fluid Selection, AGA
                // GCM 1, Fluid Properties, Primary Element Selection.
                switch (SystemState.Instance.Fluid.ID)
                {
                    case 1:
                    case 4:
                        listFlowPages.Add(allFlowPages[FlowPages.FluidCompositionPage]);
                        listFlowPages.Add(allFlowPages[FlowPages.FluidPropertiesPage]);
                        break;
                    case 2:
                        listFlowPages.Add(allFlowPages[FlowPages.AGAGcm1Page]);
                        listFlowPages.Add(allFlowPages[FlowPages.FluidPropertiesPage]);
                        break;
                    case 3:
                        listFlowPages.Add(allFlowPages[FlowPages.AGAGcm2Page]);
                        listFlowPages.Add(allFlowPages[FlowPages.FluidPropertiesPage]);
                        break;
                    case 5:
                        listFlowPages.Add(allFlowPages[FlowPages.ISOPhysPropPage]);
                        listFlowPages.Add(allFlowPages[FlowPages.FluidPropertiesPage]);
                        break;
                    case 16:
                        listFlowPages.Add(allFlowPages[FlowPages.CustomGasPage]);
                        break;
                    case 33:
                        listFlowPages.Add(allFlowPages[FlowPages.CustomLiquidTPage]);
                        break;
                    case 36:
                    case 94:
                        listFlowPages.Add(allFlowPages[FlowPages.SaturatedSteamPropertiesPage]);
                        break;
                    // ID 0 adds no middle page, leaving Units, Fluid Selection, Primary Element
                    // Selection.
                    case 0:
                        break;
                    // Any other ID gets only Fluid Properties between selection and primary
                    // element.
                    default:
                        listFlowPages.Add(allFlowPages[FlowPages.FluidPropertiesPage]);
                        break;
                }

                listFlowPages.Add(allFlowPages[FlowPages.PrimaryElementSelectionPage]);
            }
        }

        /// <summary>
        /// Sets the page just after the current one to isValid and disables every page from the one
        /// after that to the end. With [Units, FluidSel, Comp, Props, PE] and current FluidSel at
        /// 1, Comp is set to isValid and Props and PE are disabled.
        /// </summary>
        public void ValidateState(bool isValid)
        {
            if (!avoidValidate)
            {
                // A current page missing from the list makes this 0, so the first page is the one
                // set.
                int index = this.listFlowPages.IndexOf(currentPage) + 1;

                if (index < this.listFlowPages.Count)
                {
                    this.listFlowPages[index].Enabled = isValid;

                    // Pages two or more steps ahead are always disabled, whatever isValid is, so
                    // the user cannot skip past the page just unlocked.
                    index = index + 1;

                    if (index < this.listFlowPages.Count)
                    {
                        SetEnabledPages(this.listFlowPages[index], false);
                    }
                }
            }
        }

        /// <summary>
        /// Same as ValidateState but leaves the immediately next page's Enabled flag alone and only
        /// disables pages from two steps ahead.
        /// </summary>
        public void SetWizardStyle()
        {
            if (!avoidValidate)
            {
                int index = listFlowPages.IndexOf(currentPage) + 1;
                if (index < listFlowPages.Count)
                {
                    index = index + 1;
                    if (index < listFlowPages.Count)
                        SetEnabledPages(listFlowPages[index], false);
                }
            }
        }

        public Dictionary<string, IFlowPage> AllFlowPages
        {
            get { return allFlowPages; }
        }

        public IFlowPage CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                this.currentPage = value;
            }
        }

        public static FlowPagesManager Instance
        {
            get
            {
                return FlowPagesManager.instance;
            }
        }

        /// <summary>
        /// A second page with an already-registered PageName is ignored, so the first registration
        /// wins.
        /// </summary>
        public void AddPage(IFlowPage flowPage)
        {
            if (!allFlowPages.ContainsKey(flowPage.PageName))
            {
                allFlowPages.Add(flowPage.PageName, flowPage);
            }
        }

        /// <summary>
        /// Sets Enabled on startFlowPage and every page after it in list order.
        /// </summary>
        private void SetEnabledPages(IFlowPage startFlowPage, bool enable)
        {
            int index = this.listFlowPages.IndexOf(startFlowPage);

            while (index < listFlowPages.Count)
            {
                this.listFlowPages[index].Enabled = enable;
                index++;
            }
        }

        /// <summary>
        /// When true, ValidateState and SetWizardStyle do nothing, Next returns true without
        /// validating, and MultipleNext returns NullPage.
        /// </summary>
        bool avoidValidate = false;

        public bool AvoidValidatePages
        {
            get { return avoidValidate; }
            set { avoidValidate = value; }
        }

        /// <summary>
        /// Reports whether the current page passed validation; it never changes CurrentPage, so the
        /// caller does the actual move when this returns true.
        /// </summary>
        public bool Next()
        {
            bool isValid = true;

            // An empty list, before any fluid ID change, returns true with no validation.
            if (this.listFlowPages.Count > 0)
            {
                if (!avoidValidate)
                {
                    isValid = this.currentPage.Validate();
                }

                int index = this.listFlowPages.IndexOf(currentPage) + 1;

                // On failure, pages from two past the current one are disabled, and the failure
                // dialog is shown modally only when the page asks for it.
                if (!isValid)
                {
                    index = index + 1;
                    if (index < listFlowPages.Count)
                        SetEnabledPages(listFlowPages[index], false);

                    if (currentPage.IsShowMessage)
                        new FormValidationFails().ShowDialog();
                }
            }

            return isValid;
        }

        /// <summary>
        /// Validates pages from startPage up to but not including endPage and returns the first
        /// that fails, or NullPage. For start at index 1 and end at index 4, pages 1, 2 and 3 are
        /// checked.
        /// </summary>
        public IFlowPage MultipleNext(IFlowPage startPage, IFlowPage endPage)
        {
            IFlowPage invalidPage = NullPage;

            int initialIndex = this.listFlowPages.IndexOf(startPage);
            int endIndex = this.listFlowPages.IndexOf(endPage);

            // If endPage is not in the list, endIndex is -1 and no page is checked; a startPage
            // missing from the list gives i = -1, which the bounds test skips.
            for (int i = initialIndex; i < endIndex; i++)
            {
                if (!avoidValidate && i < listFlowPages.Count && i >= 0)
                {
                    if (!listFlowPages[i].Validate())
                    {
                        invalidPage = listFlowPages[i];
                        break;
                    }
                }
            }

            return invalidPage;
        }

        public void Back()
        {
            int index = this.listFlowPages.IndexOf(currentPage) + 1;
        }

        /// <summary>
        /// A null state gives null rather than an exception.
        /// </summary>
        internal IFlowPage GetPage(FlowNavigation.State state)
        {
            if (state == null) return null;
            return GetPage(state.Tag);
        }

        /// <summary>
        /// Maps a FlowNavigation state tag to its registered page; an unknown tag, including the
        /// Save/Send tag, gives null, while a known tag whose page was never added throws
        /// KeyNotFoundException.
        /// </summary>
        internal IFlowPage GetPage(string tag)
        {
            if (string.IsNullOrEmpty(tag))
            {
                return null;
            }

            IFlowPage page = null;

            switch (tag)
            {
                case "Configure / Setup - Configure Flow - Preferences":
                    page = allFlowPages[FlowPages.UnitsPage];
                    break;
                case "Configure / Setup - Configure Flow - Fluid Selection":
                    page = allFlowPages[FlowPages.FluidSelectionPage];
                    break;
                case "Configure / Setup - Configure Flow - Fluid Properties":
                    page = allFlowPages[FlowPages.FluidPropertiesPage];
                    break;
                case "Configure / Setup - Configure Flow - Fluid Composition":
                    page = allFlowPages[FlowPages.FluidCompositionPage];
                    break;
                case "Configure / Setup - Configure Flow - Custom Gas":
                    page = allFlowPages[FlowPages.CustomGasPage];
                    break;
                case "Configure / Setup - Configure Flow - Custom Liquid (T)":
                    page = allFlowPages[FlowPages.CustomLiquidTPage];
                    break;
                case "Configure / Setup - Configure Flow - AGA GCM 1":
                    page = allFlowPages[FlowPages.AGAGcm1Page];
                    break;
                case "Configure / Setup - Configure Flow - AGA GCM 2":
                    page = allFlowPages[FlowPages.AGAGcm2Page];
                    break;
                case "Configure / Setup - Configure Flow - ISO Phys Prop":
                    page = allFlowPages[FlowPages.ISOPhysPropPage];
                    break;
                case "Configure / Setup - Configure Flow - Primary Element Selection":
                    page = allFlowPages[FlowPages.PrimaryElementSelectionPage];
                    break;
                case "Configure / Setup - Configure Flow - Saturated Steam Properties":
                    page = allFlowPages[FlowPages.SaturatedSteamPropertiesPage];
                    break;
                case "Configure / Setup - Configure Flow - Primary Element Calibration":
                    page = allFlowPages[FlowPages.PrimaryElementCalibrationPage];
                    break;
            }

            return page;
        }

        /// <summary>
        /// The reverse of GetPage; a null page or an unrecognized PageName gives an empty string
        /// rather than null.
        /// </summary>
        internal string GetTag(IFlowPage flowPage)
        {
            if (flowPage == null)
            {
                return string.Empty;
            }

            string result = string.Empty;

            switch (flowPage.PageName)
            {
                case FlowPages.UnitsPage:
                    result = "Configure / Setup - Configure Flow - Preferences";
                    break;
                case FlowPages.FluidSelectionPage:
                    result = "Configure / Setup - Configure Flow - Fluid Selection";
                    break;
                case FlowPages.FluidPropertiesPage:
                    result = "Configure / Setup - Configure Flow - Fluid Properties";
                    break;
                case FlowPages.FluidCompositionPage:
                    result = "Configure / Setup - Configure Flow - Fluid Composition";
                    break;
                case FlowPages.CustomGasPage:
                    result = "Configure / Setup - Configure Flow - Custom Gas";
                    break;
                case FlowPages.CustomLiquidTPage:
                    result = "Configure / Setup - Configure Flow - Custom Liquid (T)";
                    break;
                case FlowPages.AGAGcm1Page:
                    result = "Configure / Setup - Configure Flow - AGA GCM 1";
                    break;
                case FlowPages.AGAGcm2Page:
                    result = "Configure / Setup - Configure Flow - AGA GCM 2";
                    break;
                case FlowPages.ISOPhysPropPage:
                    result = "Configure / Setup - Configure Flow - ISO Phys Prop";
                    break;
                case FlowPages.PrimaryElementSelectionPage:
                    result = "Configure / Setup - Configure Flow - Primary Element Selection";
                    break;
                case FlowPages.SaturatedSteamPropertiesPage:
                    result = "Configure / Setup - Configure Flow - Saturated Steam Properties";
                    break;
                case FlowPages.PrimaryElementCalibrationPage:
                    result = "Configure / Setup - Configure Flow - Primary Element Calibration";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Signed number of list positions from prevPageTag to nextPageTag. With FluidSel at 1 and
        /// PE at 4, this gives 3 going forward and -3 going back; a tag whose page is not in the
        /// list counts as position -1.
        /// </summary>
        internal int CountMovement(string prevPageTag, string nextPageTag)
        {
            IFlowPage prevPage = GetPage(prevPageTag);
            IFlowPage nextPage = GetPage(nextPageTag);

            return listFlowPages.IndexOf(nextPage) - listFlowPages.IndexOf(prevPage);
        }
    }
}
