/*
 * Holds user-facing texts as static members of one class, with no methods and no logic: prompts
 * and errors for message boxes, captions for properties and categories, and labels for menus,
 * buttons, tabs and forms. Most texts are Persian, and a few are English or mix both. Nearly every
 * member is const, so its value is copied into calling code when that code is compiled. The
 * exceptions are one property over a private format string and five static fields, which are read
 * at run time.
 */
using System;

namespace CydeZo.Regional
{
    public static class DisplayNames
    {
        /// <summary>
        /// Format text with one {0} placeholder, meant for string.Format with a single argument.
        /// The leading space and the literal '|' are part of the value. Being private, it is
        /// reached only through the property below.
        /// </summary>
        private const string NotExistsAnyReportFile2 = " فایل تنظیمات گزارش {0} |موجود نیست، یک فایل گزارش ایجاد نمایید.";
        /// <summary>
        /// Returns the private constant on every read. Because this is a property and not a const,
        /// code in other assemblies reads the text at run time instead of keeping a copy fixed at
        /// its own compile time. A change here therefore takes effect without rebuilding callers.
        /// </summary>
        public static string NotExistsAnyReportFile
        {
            get
            {
                return DisplayNames.NotExistsAnyReportFile2;
            }
        }
        /// <summary>
        /// Caption text for error dialogs. ConfigurationManager passes the same literal straight to
        /// MessageBox.Show instead of this constant, so editing it here does not change that
        /// dialog.
        /// </summary>
        public const string Error = "خطا";

        /// <summary>
        /// Mixes Persian with the Latin words Control Panel and a leading period. How the pieces
        /// appear depends on bidirectional rendering, so the order seen in a code editor can differ
        /// from the order a dialog shows.
        /// </summary>
        public const string NoPrinterIsAvailable = ".ویندوز خود،یک پرینتر معرفی نمائید. Control Panel بر روی کامپیوتر شما هیچ پرینتری نصب نشده است.لطفا در";
        public const string AskSaveChanges = "آیا مایلید تغییرات ذخیره شوند؟";
        public const string AskLoadDefaults = "ِآیا مایلید  تنظیمات پیش فرض ظاهر شوند؟";
        public const string AskLoadDefaultsForTheBest = " قابل تغییر نمی باشد TheBest کاربر گرامی طراحی";
        public const string NoGridsIncreased = "تعداد جداول گزارش بیشتر شده است و باید تنظیمات گزارش حذف شوند و تنظیمات پیش فرض جایگزین شوند";
        public const string NoGridsDecreased = " جداول گزارش کمتر شده است ، تنظیمات گزارش حذف شوند و تنظیمات پیش فرض جایگزین شوند";
        /// <summary>
        /// Both texts begin with a ZN code, so a message can be traced to its constant whatever the
        /// language. ReportInterupt also quotes a piece of English text inside the Persian
        /// sentence.
        /// </summary>
        public const string ReportInterupt = "ZN1004: شما قبلا تولید گزارش را متوقف کرده اید و صفحه پیغام داده شده را نبسته اید ، لطفا پیام : 'The thread was being aborted' را ببندید";
        public const string Reportinterupt2 = "ZN1007: PrintRow, please wait to finish the old task";

        /// <summary>
        /// Two pairs cover grids whose column count fell or rose. The plain and the 1-suffixed
        /// member of each pair differ only in wording, and nothing in this class chooses between
        /// them.
        /// </summary>
        public const string NoColumnsdecreased = " تعداد ستونهای یکی از گریدها کمتر شده است و باید تنظیمات پیش فرض را بزنید";
        public const string NoColumnsdecreased1 = " ورژن طراحی مورد نظر قدیمی می باشد و با حفظ ساختار، آپدیت خواهد شد";
        /// <summary>
        /// The wording names the OK and Cancel buttons and what each does, so it only reads
        /// correctly in a dialog that offers those two buttons.
        /// </summary>
        public const string NoColumnsincreased = " تعداد ستونهای یکی از گریدها بیشتر شده است ، برای دیدن گزارش قدیمی OK و برای ایجاد مجدد گزارش Cancel را بزنید";
        public const string NoColumnsincreased1 = "ورژن طراحی مورد نظر قدیمی می باشد و با حفظ ساختار، آپدیت خواه  د شد";

        public const string DOYouWantToSaveChanges = "آیا مایلید آخرین تغییرات در تنظیمات را ذخیره کنید؟?";
        public const string OnlySubsequentGridsCanBeSelected = " فقط گریدهای پشت سر هم قابل انتخاب هستند! ";
        public const string ExportFinished = "ارسال اطلاعات با موفقیت انجام شد ، آیا مایلید فولدر را باز کنید؟ ";
        public const string YouHaveToSelectFolder = " ابتدا یک فولدر برای ارسال فایلها انتخاب کنید";
        public const string AreYouSureToDeleteSettings = "آیا مایلید فایل تنظیمات جاری گزارش را حذف کنید ؟";
        public const string AreYouSureToDeleteLicense = "آیا مایلید لایسنس نرم افزار را حذف کنید ؟";
        public const string DeactivationSuccessful = "لایسنس با موفقیت غیر فعال شد";

        public const string LicenseIsnaotValidForThisVersion = "مدت اعتبار لایسنس تمام شده و قادر به استفاده از نسخه حدید نمیباشید";
        public const string WaitForFirstTimeReportCreation = "لطفا تا زمانی که طرح گزارش در حال تولید است منتظر بمانید ";
        /// <summary>
        /// One of the English-only values mixed into the Persian set, like LicenseReplaced and
        /// EnterALicense below.
        /// </summary>
        public const string DragAndConnectAdapter = "Please Drag and Drop ReportDesignerAdapter control on your form and connect it to ReportDesigner Control ";
        public const string WaitForFirstTimeRepCreation = "لطفا منتظر بمانید ، طرح اولیه گزارش به طور اتوماتیک در حال تولید است";
        public const string PrintContinously = " در حال حاضر هر ردیف در یک صفجه جدا چاپ می شود ،آیا مایلید ردیفهای جدول پشت سر هم و به هم جسبیده در یک جدول چاپ شوند؟ ";
        /// <summary>
        /// The three numbered steps are inline in one string with no line breaks, so any wrapping
        /// comes from the control that displays it.
        /// </summary>
        public const string LicenseReplaced = "Thank you for entering your new license. To make sure your license activation is successful, please read the activation status in the next page, if successful, in order to activate the new license, use the following steps for each project that you made using the old version: 1) rerun visual studio 2) clean the project 3) rebuild the project to apply new license";
        public const string EnterALicense = "You have not entered a license. Please enter a valid license and try again.";
        public const string EvaluationCantDecactivate = "غیرفعال سازی لایسنس در نسخه آزمایشی قابل اجرا نیست";

#region Culture Settings
        /// <summary>
        /// Several labels below render alike but are different strings. GridSettings uses the
        /// Persian letter yeh, while TableSettings and Culture use the Arabic yeh. An ordinal
        /// comparison between GridSettings and either of those fails even though they look
        /// identical on screen.
        /// </summary>
        public const string Settings = "تنظیمات";
        public const string GridSettings = "تنظیمات جدول";
        public const string PrintBehaviour = "وضعیت پرینت";
        public const string Appearance = "ظاهر";
        public const string Controls = "کنترل ها";
        public const string Printability = "قابليت چاپ";
        public const string RowSettings = "تنظيمات سطرها";
        public const string TableSettings = "تنظيمات جدول";
        public const string Printing = "";
        public const string Display = "نمایش";
        public const string Size = "اندازه";
        public const string Border = "حاشیه";
        public const string Layout = "طرح";
        public const string Data = "داده ها";
        public const string Accessibility = "دسترسی";
        public const string Binding = "مقید سازی";
        public const string Print = "ویژگی چاپ";
        public const string System = "سیستم";
        public const string PageSettings = "تنظیمات صفحه";
        public const string AllSettings = "تنظیمات کلی";
        public const string Designer = "Designer";
        /// <summary>
        /// When these captions are sorted as text, the leading digits fix the order: 1 for header
        /// and footer, 2 for general, 3 for miscellaneous. The Persian wording after the digits
        /// does not affect that order.
        /// </summary>
        public const string CultureOtherCategory = "3) تنظیمات متفرقه";
        public const string CultureHeaderFooterCategory = "1) تنظیمات سربرگ و پاورقی";
        public const string CultureGeneralCategory = "2) تنظیمات کلی";
        public const string Action = "Action";
        public const string Apearence = "Apearence";
        public const string Preview = "Preview";
        public const string PropertyChanged = "Property Changed";
        public const string Width = "پهنا";
        public const string HeaderText = "عنوان";
        public const string IsPrintable = "چاپ شود";
        public const string PrintSeriesIndex = "سری چاپ";

        public const string Summary = "محاسباتی";
        public const string SummaryTitle = "عنوان فیلد محاسباتی";
        public const string ResetNewPage = "محاسبه از نو در صفحه جدید";
        /// <summary>
        /// Ends with a space so a title can be appended directly. For example, the prefix followed
        /// by Amount gives the prefix word, one space, then Amount.
        /// </summary>
        public const string SummaryTextPrefix = "جمع ";

        //Footer own settings
        public const string PageFooterWidth = "پهنای پاورقی";
        public const string FooterMask = "قالب پاورقی";


        public const string Currency = "مالی";
        public const string MyDataGridView = "جدول گزارش";
        public const string Printed = "قابلیت چاپ";
        public const string Title = "عنوان";
        public const string MyPanel = "پنل";
        public const string NestedControls = "کنترل ها";
        public const string Printable = "چاپ شدنی";
        public const string Indent = "فاصله از لبه";
        public const string OddDataRowStyle = "تنظيمات سطرهای فرد";
        public const string HeaderRowStyle = "تنظيمات سطر عناوين";
        public const string IsHeaderRowPrintable = "چاپ سطر عناوين";
        public const string IsCalculatedRowPrintable = "چاپ سطر محاسباتی";
        public const string EvenDataRowStyle = "تنظيمات سطرهای زوج";
        public const string DataRowCalculatedStyle = "تنظيمات سطر محاسباتی";
        public const string IsColTitlesPrintable = "چاپ سرستون ها";
        public const string ColTitlesStyle = "قالب سر ستون ها";
        public const string IsSummaryPrintable = "چاپ باند خلاصه";
        public const string DoScrollOnPrint = "حرکت برروی گرید هنگام چاپ";
        public const string NumberOfRowsEachPage = "حدکثر تعداد ردیف در صفحه";
        public const string ToolTipText = "ToolTipText";
        public const string Name = "Name";

        public const string Control = "Control";
        public const string Font = "قلم";
        public const string ForeColor = "رنگ قلم";
        public const string BackColor = "رنگ زمینه";
        public const string LineColor = "رنگ خطوط";
        public const string LineWidth = "پهنای خطوط";
        public const string IsPrintableBox = "چاپ فریم";
        public const string Position = "مکان";
        public const string BorderEffect = "جلوه لبه";
        public const string PageText = "عنوان صفحه";
        public const string SeriText = "عنوان شماره سری";
        public const string MaskText = "قالب";
        public const string Margins = "حاشیه ها";

        public const string GridColor = "رنگ خطوط";
        public const string GridSize = "فاصله خطوط";
        public const string DisplayGrid = "نمايش خطوط";
        public const string GridDashStyle = "مدل خطوط";
        public const string ControlCount = "تعداد کنترل ها";
        public const string IsJustLabel = "عنوان است";
        public const string IsUserLabel = "عنوان درج شده توسط کاربر";
        public const string Top = "فاصله از بالا";
        public const string Left = "فاصله از چپ";
        public const string Height = "ارتفاع";
        public const string BorderColor = "رنگ مرز";
        public const string Text = "متن";
        public const string TextAlign = "محل قرارگيری متن";
        public const string Image = "تصوير";
        public const string ImageAlign = "محل قرارگيری تصوير";
        public const string BackgroundImage = "تصوير زمينه";

        public const string Identity = "کد مشخصه گزارش";
        public const string RowNumber = "شماره رديف";




        /// <summary>
        /// Unlike the consts around them, these five are mutable static fields. Any code can
        /// reassign them at run time, every later read sees the new value, and they are not copied
        /// into callers at compile time.
        /// </summary>
        public static string DargDrop = "Darg Drop";
        public static string Focus = "Focuse";
        public static string Key = "Key";
        public static string Mouse = "";
        public static string Behavior = "Behavior";

        public const string MyHeaderPanel = "سربرگ گزارش";
        public const string MyFooterPanel = "پاورقی گزارش";
        public const string MyControls = "کنترلها";
        public const string MyDataGridViewContainers = "جداول گزارش";
        public const string MyFooterPanelsContainer = "محتویات پاورقی گزارش";
        public const string MyHeaderPanelsContainer = "محتویات سربرگ گزارش";
        public const string ExtraLabel = "برچسب کمکی";

        public const string ReadHeaderFooterCtrlText = "رویداد کنترل تکست";
        /// <summary>
        /// Holds the English text PageNoStyle, while the member named PageNoStyle further down
        /// holds a numbered Persian caption. The two are separate values despite their similar
        /// names.
        /// </summary>
        public const string PageNoStyle1 = "PageNoStyle";
        public const string ReadGridsCellText = "ReadGridsCellText";

        public const string VerticalLineWidth = "قطر خطوط عمودی";
        public const string VerticalLineColor = "رنگ خطوط عمودی";
        public const string HorizontalLineWidth = "قطر خطوط افقی";
        public const string HorizontalLineColor = "رنگ خطوط افقی";
        public const string VerticalLineIsPrintable = "چاپ خطوط عمودی";
        public const string HorizontalLineIsPrintable = "چاپ خطوط افقی";


        public const string MoveNext = "بعدی";
        public const string MoveLast = "آخرین";
        public const string MoveFirst = "اولین";
        public const string MoveToPage = "برو به صفحه";
        public const string MovePrevious = "قبلی";
        public const string Serie = "سری";
        public const string PrintIndex = "ترتیب چاپ";
        public const string IsRowNumber = "شماره ردیف";

        public const string ReportLayout = "انتخاب طرح";

        /// <summary>
        /// These labels end with a colon, so they read as prefixes to the file name or path placed
        /// after them.
        /// </summary>
        public const string AboutReportNameLabel = "نام فایل تنظیمات گزارش  :";
        public const string AboutReportPathLabel = "مسیر فایل تنظیمات گزارش :";
        public const string VersionReleaseLabel = "شماره ورژن :";
        public const string LoadButtonHint = "بازیابی گزارش ";
        public const string SaveButtonHint = "ذخیره سازی گزارش ";
        public const string SaveAsButtonHint = "ذخیره گزارش به نام جدید";
        public const string DefaultButtonHint = "اعمال تنظیمات پیش فرض";
        public const string PreviewButtonHint = "پیش نمایش گزارش";
        public const string PrintButtonHint = "چاپ گزارش";
        public const string PrinterSettingButtonHint = "تنظیمات چاپگر";
        public const string UseAntiAlias = "نمایش با وضوح بالا";

        public const string DataGridViewsNotDefine = "هیچ گرید یا داده ای به گزارش اتصال داده نشده است.";
        public const string GridOrPanelNotDefine = "هیچ گرید یا پنل یا شبکه دادهای به گزارش اتصال داده نشده است.";

        public const string IdentityIsNull = " کد مشخصه گزارش وارد نشده است و از نام فرم بجای آن استفاده شد - این پیام برای برنامه نویس است ";

        public const string ColumnNotSummarizableTypes = "این ستون قابلیت جمع را دارا نمی باشد.";
        /// <summary>
        /// Format text with one {0} placeholder. string.Format(FileNotFound, "report.xml") places
        /// report.xml inside the Persian sentence, while showing the constant unformatted leaves
        /// {0} visible.
        /// </summary>
        public const string FileNotFound = "فایل {0} یافت نشد.";

        public const string MultiDataGridViewIsSelected = "بیش از یک گرید برای چاپ انتخاب شده است !";
        public const string OnlyForSingleGrids = "این قابلیت فقط برای گزارشهای تک جدولی فعال است";


        public const string DisplayPictureForm = "نمايش صفحه";
        public const string PrintPreviewForm = "پيش نمايش چاپ";

        public const string ReportDesignerFormName = "طراحی گزارش";
        public const string DataGridViewPrintSettings = "طراحی جدول";
        public const string Culture = "تنظيمات جدول";
        public const string HeadRFooterSettings = "تنظیمات سربرگ";


        public const string TabPageReportTree = "درخت گزارش";
        public const string TabPageControlTree = "درخت پانل ها";
        public const string TabPagePropertyGrid = "ویژگی ها";
        public const string GridTitleLabel = "انتخاب جدول : ";
        public const string GeneralSettingsGroup = "تنظیمات عمومی";
        public const string OptionPrintAllRows = "چاپ کلیه ردیف ها";
        public const string OptionPrintCurRow = "چاپ ردیف جاری";
        public const string OptionPrintSelectedRows = "چاپ ردیف های انتخابی";
        public const string GroupRowsPrintsOptions = "نوع چاپ ردیف ها";

        public const string CancelButton = "انصراف";
        /// <summary>
        /// On a Windows Forms control that processes mnemonics, the leading ampersand makes the
        /// next letter the access key and is not drawn. On a control that does not process
        /// mnemonics, the ampersand shows literally.
        /// </summary>
        public const string HeaderFooterButton = "&طراحی گزارش";
        public const string PreviewButton = "پیش نمایش";
        public const string PrintButton = "چاپ";
        public const string PropertiesButton = "تنظیم کاغذ";
        public const string OKButton = "تایید";

        public const string PrintDocStyle = "طرح گزارش :";
        /// <summary>
        /// Labels for a two-step sequence. SelectFolderToExport and PressThisButton both carry the
        /// step 2 prefix: the first as a bare prefix, the second with its instruction.
        /// </summary>
        public const string SelectFileType = "مرحله 1 : انتخاب نوع فایل";
        public const string SelectFolderToExport = "مرحله 2 :";
        public const string PressThisButton = "مرحله 2 : برای انتخاب مسیر فایلهای خروجی این دگمه را بزنید";

        public const string File = "فایل";
        public const string Tools = "ابزار";
        public const string SetPage = "تنظيمات صفحه";
        public const string LoadData = "بارگذاری";
        public const string SaveData = "ذخیره";
        public const string Features = "ابزار";
        public const string ResetData = "حالت اولیه";
        public const string CloseForm = "بستن";
        public const string SaveDataAs = "ذخیره با نام";
        public const string PrintPreview = "پیش نمایش چاپ";
        public const string AddNewPrintableControl = "درج عنوان";
        public const string DeleteReportLoadDefault = "حذف طرح گزارش";
        public const string About = "درباره گزارش";
        public const string Activate = "فعال ساری لایسنس";
        public const string DeActivate = "غیر فعال سازی لایسنس";
        public const string DeleteSettings = "حذف تنظیمات جاری";
        public const string OpenSettingsFolder = "باز کردن فولدر حاوی تنظیمات گزارش";
        public const string Help = "راهنما";

        public const string Design = "طراحی";
        public const string DesignHeaderSettings = "طراحی سربرگ";
        public const string DesignFooterSettings = "طراحی پاورقی";
        public const string DesignCulture = "تنظیمات گزارش";
        public const string DesignColumnsSettings = "طراحی ستونها";

        /// <summary>
        /// Three-digit prefixes group these captions under text sorting. The 1xx captions cover
        /// header and footer printing, 2xx cover row and column-title printing, and 3xx cover
        /// quality and page-number style. Text sorting compares character by character, so a new
        /// prefix must keep three digits: a caption starting 95) would sort after 310) because 9 is
        /// greater than 3.
        /// </summary>
        public const string PrintReportHeader = "100) چاپ سربرگ گزارش";
        public const string PrintReportFooter = "105) چاپ پاورقی گزارش";
        /// <summary>
        /// The trailing Persian suffixes say whether an option concerns single-grid or multi-grid
        /// reports. They are only part of the caption text and enforce nothing.
        /// </summary>
        public const string PrintReportHeaderForEachRowOfMasterGrid = "110) - چاپ سربرگ برای هر ردیف جدول اصلی - گزارشهای چند جدولی";
        public const string PrintReportFooterForEachRowOfMasterGrid = "115) - چاپ پاورقی برای هر ردیف جدول اصلی - چند جدولی";
        public const string PrintReportHeaderForEachPage = "120) چاپ سربرگ برای هر صفحه - تک جدولی ";
        public const string AssumeReportFooterForEachPage = "125) فضای خالی پاورقی برای هر صفحه - تک جدولی";
        public const string PrintEachRowOfMainMasterInNewPage = "200) چاپ هر يک از سطرهای جدول اصلی در صفحه جديد - چند جدولی";
        public const string PrintColTitlesOnlyForFirstRows = "205) - چاپ عنوان ستونها فقط برای اولین سطرها - چند جدولی";
        public const string PrintColTitles = "210) - چاپ عنوان ستونها";
        public const string PrintSingleGridSummaryForEachPage = "215) چاپ جمع پایین هر صفحه - تک جدولی";
        public const string PreviewQuality = "300) کیفیت نمایش گزارش";
        public const string PrintQuality = "305) کیفیت چاپ  گزارش";
        public const string PageNoStyle = "310) قالب نمایش شماره صفحه";
        /// <summary>
        /// These three captions have no numeric prefix. Under ordinal comparison, digits come
        /// before Persian letters, so these captions sort after all the numbered ones.
        /// </summary>
        public const string RowsPrintOption = "رفتار چاپ ردیف ها";
        public const string PrintCopyNo = "تعداد نسخ";
        public const string PrintRightToLeft = "چاپ از راست به چپ";
#endregion
    }
}
