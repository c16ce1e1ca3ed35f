using GALVENO.BasicTypes.NETExtensions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Results.Checks
{
	public static class CheckResultHelper
	{
		/// <summary>
		/// Errors count as failures, so callers need not test FailedWithError separately.
		/// </summary>
		public static bool IsFailed(CheckResult value)
		{
			return (value == CheckResult.Failed || value == CheckResult.FailedWithError);
		}

		/// <summary>
		/// Warnings still count as a pass; NotDone, CheckIsOff and CheckIsNotNecesssary are neither
		/// passed nor failed.
		/// </summary>
		public static bool IsPassed(CheckResult value)
		{
			return value == CheckResult.Passed || value == CheckResult.PassedWithWarnings;
		}

		/// <summary>
		/// Returns null when no item has the requested result.
		/// </summary>
		public static IResultCheckBase First<T>(System.Collections.Generic.IEnumerable<T> listResultCheckBase, CheckResult checkResult) where T : IResultCheckBase
		{
			return listResultCheckBase.FirstOrDefault(c => c.Result == checkResult);
		}

		/// <summary>
		/// Return FailedWithError as first if exists or Failed if exists or PassedWithWarnings if exsts or last Passed
		/// </summary>
		public static IResultCheckBase FirstResultByOrder<T>(System.Collections.Generic.IEnumerable<T> listResultCheckBase)
			where T : IResultCheckBase
		{
			// The nested lookups make the worst outcome win: one FailedWithError item beats any
			// number of Failed or Passed ones. Items with NotDone or off results are never
			// returned, so the result may be null.
			IResultCheckBase result = First(listResultCheckBase, CheckResult.FailedWithError);
			if (result == null)
			{
				result = First(listResultCheckBase, CheckResult.Failed);
				if (result == null)
				{
					result = First(listResultCheckBase, CheckResult.PassedWithWarnings);
					if (result == null)
					{
						result = First(listResultCheckBase, CheckResult.Passed);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Find result with the highest CheckValue, if there is more results with same value return the last found
		/// </summary>
		public static IResultCheckBase MaxChekValue<T>(IList<T> listResultCheckBase)
			where T : IResultCheckBase
		{
			// OrderBy is stable, so among equal check values the last in list order is returned;
			// an empty list gives null.
			return listResultCheckBase.OrderBy(c => c.CheckValue).LastOrDefault();
		}

		/// <summary>
		/// A comparator that order result with 
		/// <see cref="CheckResult.NotDone"/> first
		/// <see cref="CheckResult.FailedWithError"/> second
		/// <see cref="CheckResult.Failed"/> third
		/// <see cref="CheckResult.PassedWithWarnings"/> fourth
		/// <see cref="CheckResult.Passed"/> fifth
		/// <see cref="CheckResult.CheckIsNotNecesssary"/> sixth
		/// <see cref="CheckResult.CheckIsOff"/> seventh
		/// If master < slave, this method returns -1; if master equals slave, 0; otherwise, 1.
		/// </summary>
		/// <param name="master">combination a</param>
		/// <param name="slave">combination b</param>
		public static int ComparePriority(this IResultCheckBase master, IResultCheckBase slave)
		{
			// Higher number means higher priority, so NotDone sorts above FailedWithError. Any
			// unlisted result throws.
			Func<CheckResult, int> priorityFunc = result =>
				{
					switch (result)
					{
						case CheckResult.NotDone:
							return 100;
						case CheckResult.FailedWithError:
							return 90;
						case CheckResult.Failed:
							return 80;
						case CheckResult.PassedWithWarnings:
							return 70;
						case CheckResult.Passed:
							return 60;
						case CheckResult.CheckIsNotNecesssary:
							return 50;
						case CheckResult.CheckIsOff:
							return 40;
						default:
							throw new NotImplementedException();
					}
				};

			int priorityMaster = priorityFunc(master.Result);
			int prioritySlave = priorityFunc(slave.Result);
			// Returns the CompareTo sign, e.g. Failed (80) against Passed (60) gives a positive
			// value.
			return priorityMaster.CompareTo(prioritySlave);
		}
	}
}
