namespace SyneLin.WsBasicTypes.Report
{
    /// <summary>
    /// Класс, идентификаторы параграфов отчета
    /// </summary>
    public static class ReportParagraphIdents
    {
        /// <summary>
        /// Исходные данные
        /// </summary>
        public const string ProjectData = "RP_ProjectData";
        /// <summary>
        /// Исходные материалы
        /// </summary>
        public const string ProjectMaterials = "RP_ProjectMaterials";
        /// <summary>
        /// Параметры расчета
        /// </summary>
        public const string ProjectSettings = "RP_ProjectSettings";
        /// <summary>
        /// Теоретические сведения
        /// </summary>
        public const string TheoreticalBackground = "RP_TheoreticalBackground";
        /// <summary>
        /// Сведения о программном обеспечении
        /// </summary>
        public const string SoftwareInfo = "RP_SoftwareInfo";
        /// <summary>
        /// Вставка текста
        /// </summary>
        public const string Paragraph = "RP_Paragraph";
        /// <summary>
        /// Элементы конструкторского проекта
        /// </summary>
        public const string ProjectItems = "RP_ProjectItems";
        /// <summary>
        /// Сводные данные по результатам выполнения расчета
        /// </summary>
        public const string SummaryBriefResults = "RP_SummaryBriefResults";
        /// <summary>
        /// Расчетные сечения
        /// </summary>
        public const string ProjectCrossSections = "RP_ProjectCrossSections";
        /// <summary>
        /// Пояснения
        /// </summary>
        public const string Explanations = "RP_Explanations";

        /// <summary>
        /// Конструкторский элемент
        /// </summary>
        public const string ProjectItem = "RP_ProjectItem_";

        /// <summary>
        /// Расчетная посылка
        /// </summary>
        public const string CalculationPresumptions = "RP_CalculationPresumptions";
    }
}
