using System.IO;
using SyneLin.Compare;
using Xunit;

namespace Tests.GALVENO006
{
	public class CompareTests
	{
		private class Compare : CompareTwoFiles
		{
			public Compare() : base(null, null, null) { }

			public bool Same(string tst, string chk) => CompareValue(tst, chk);
		}

		[Fact]
		public void Values_compare_within_the_relative_tolerance_and_near_zero_absolutely()
		{
			var compare = new Compare();

			Assert.True(compare.Same("200", "200.1"));
			Assert.False(compare.Same("200", "200.3"));
			Assert.True(compare.Same("1,234.5", "1234.5"));
			Assert.False(compare.Same("0.001", "0.0015"));
			Assert.False(compare.Same("abc", "abd"));
		}

		[Fact]
		public void Log_file_of_a_check_carries_the_check_name()
		{
			string log = Path.Combine("out", "log.txt");

			Assert.Equal(Path.Combine("out", "log[ab].txt"), CheckLogFilePath.ForCheck(log, "a/b"));
			Assert.Equal(log, CheckLogFilePath.ForCheck(log, "/"));
			Assert.Equal(log, CheckLogFilePath.ForCheck(log, null));
		}
	}
}
