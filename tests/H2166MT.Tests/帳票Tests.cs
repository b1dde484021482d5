using System.Collections.Generic;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;
using Xunit;
using static H2166MT.Tests.Program起動;

namespace H2166MT.Tests
{
	public class 帳票Tests
	{
		[Fact]
		public void 回収金の合算と見出し_合算行_六行を超える返品_前の店舗より少ない店舗は空白()
		{
			LoadData();
			var lstPages = new List<List<Page>>();
			var lstLabel = new List<string>();
			new Program起動()
				.ClosePreview(lstPages)
				.Step(() => { Dates("2026/12/03", "2026/12/03"); Key(5); })
				.Step(() => Key(1))
				.Run();
			Assert.Equal(2, lstPages[0].Count);
			Page p1 = lstPages[0][0], p2 = lstPages[0][1];

			// category 01 net of 9764 and 9750
			Assert.Equal(new[] { "6,500円", "6,500円", "500円", "1,000円" }, Texts(p1, "txtR1_DKUBN01", "txtR1_TOTAL_1", "txtR1_9764", "txtR1_9750"));
			// five collections after the last is taken off: the 4th and 5th are merged and the label says so
			Assert.Equal(new[] { "1000円", "2000円", "3000円", "9000円", "15,000円", "5,900円" }, Texts(p1, "txtR1_KAISYU01", "txtR1_KAISYU02", "txtR1_KAISYU03", "txtR1_KAISYU04", "txtR1_KAISYU_T", "txtR1_KAISYU_A"));
			Assert.Contains("以後合算回収金", p1.Texts);
			Assert.Contains("４回目回収金", p2.Texts);
			// B4: eight records, line 7 merged with no category name
			Assert.Equal(new[] { "-600円", "*", "", "-1,500円", "※合算※", "-3,600円" }, Texts(p1, "txtB4_DATA06", "txtB4_REG07", "txtB4_DKUBN07", "txtB4_DATA07", "txtB4_TANTO07", "txtB4_TOTAL"));
			// B5: seven lines, six shown, the total counts all
			Assert.Equal(new[] { "返品", "値引", "60円", "280円" }, Texts(p1, "txtB5_DKUBN01", "txtB5_DKUBN02", "txtB5_DATA06", "txtB5_TOTAL"));
			// the next store has fewer entries: nothing of the first store's is left
			Assert.Equal(new[] { "900円", "", "", "900円", "-50円", "", "", "90円", "", "90円" },
				Texts(p2, "txtR1_KAISYU01", "txtR1_KAISYU02", "txtR1_KAISYU04", "txtR1_KAISYU_T", "txtB4_DATA01", "txtB4_DATA02", "txtB4_REG07", "txtB5_DATA01", "txtB5_DATA02", "txtB5_TOTAL"));
		}
	}
}
