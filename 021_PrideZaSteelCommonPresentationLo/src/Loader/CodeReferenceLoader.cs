/*
 * Reads the three code reference tables from semicolon-separated CSV files embedded in this
 * assembly and keeps them as lists that the providers turn into dictionaries. All three are loaded
 * eagerly in the constructor, so one loader serves every provider built from it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using CsvHelper;
using CsvHelper.Configuration;

namespace PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader
{
    public class CodeReferenceLoader : ICodeReferenceLoader
    {
        /// <summary>
        /// These are manifest resource names: each must match the embedded file's namespace path
        /// and file name exactly, or loading fails.
        /// </summary>
        private const string CodeReferencesConcretePath =
                @"PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader.CodeReferencesConcrete.csv";

        private const string CodeReferencesSteelPath =
            @"PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader.CodeReferencesSteel.csv";

        private const string CodeReferencesCommonPath =
            @"PrideZa.SteelCommon.PresentationLogic.CodeReferences.Loader.CodeReferencesCommon.csv";

        public CodeReferenceLoader()
        {
            CodeReferencesConcrete = LoadCodeReferences<CodeReferenceConcrete>(CodeReferencesConcretePath);
            CodeReferencesSteel = LoadCodeReferences<CodeReferenceSteel>(CodeReferencesSteelPath);
            CodeReferencesCommon = LoadCodeReferences<CodeReferenceCommon>(CodeReferencesCommonPath);
        }

        public IEnumerable<CodeReferenceConcrete> CodeReferencesConcrete { get; }

        public IEnumerable<CodeReferenceSteel> CodeReferencesSteel { get; }

        public IEnumerable<CodeReferenceCommon> CodeReferencesCommon { get; }

        /// <summary>
        /// Wraps every failure in an InvalidOperationException, so the loader's constructor throws.
        /// This includes a missing resource, because a null stream makes the StreamReader
        /// constructor throw, and a cell that does not convert to its property.
        /// </summary>
        private static IEnumerable<T> LoadCodeReferences<T>(string filePath) where T : class
        {
            try
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(filePath))
                using (StreamReader reader = new StreamReader(stream))
                {
                    CsvConfiguration config = new CsvConfiguration(CultureInfo.InvariantCulture) { Delimiter = ";" };
                    using (CsvReader csv = new CsvReader(reader, config))
                    {
                        // GetRecords is lazy, so the rows are copied into a list before the
                        // readers and the stream are disposed.
                        return new List<T>(csv.GetRecords<T>());
                    }
                }
            }
            catch (Exception exception)
            {
                throw new InvalidOperationException(
                    $"An unexpected error occurred while loading resources for code references.", exception);
            }
        }
    }
}
