/*
 * Unit checks, run in the test process with no game run, on the ad sequence reader and on the
 * configuration XML parser.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace Game.Tests
{
	public class ConfigTests
	{
		[Fact]
		public void SequenceCountsFromOneAndEndsWithNull()
		{
			// Two entries, each written as provider,variant and ended by ';'. Ad counts from 1, so
			// 0 and 3 fall outside the range and give null.
			AdSequenceReader reader = new AdSequenceReader("adm,12;sa,77;");

			Assert.Equal(2, reader.Size());
			Assert.Equal("adm", reader.Ad(1).provider);
			Assert.Equal("77", reader.Ad(2).variant);
			Assert.Null(reader.Ad(3));
			Assert.Null(reader.Ad(0));
		}

		[Fact]
		public void GetAdRotatesThroughTheSequence()
		{
			AdSequenceReader reader = new AdSequenceReader("a,1;b,2;");

			// GetAd hands out the entries in turn and wraps after the last: a, b, then a again.
			Assert.Equal("a", reader.GetAd().provider);
			Assert.Equal("b", reader.GetAd().provider);
			Assert.Equal("a", reader.GetAd().provider);
		}

		[Fact]
		public void ParserReadsTypedValuesMapsAndLists()
		{
			string xml = "<root><block><f type=\"float\">2.5</f><b type=\"bool\">true</b><s>text</s>" +
				"<m><k>v</k></m><l type=\"list\"><i>x</i><i>y</i></l><e type=\"map\"/></block></root>";
			// The type attribute picks float, bool, list or map; s has none and reads as text, and
			// m's child k is read through Main.Value.
			PMXmlRoot root = (PMXmlRoot)new PMXmlRoot.Parser().parse(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
			Dictionary<string, PMXmlValue> block = root.value["block"];

			Assert.Equal(2.5f, (float)block["f"].value);
			Assert.True((bool)block["b"].value);
			Assert.Equal("text", (string)block["s"].value);
			Assert.Equal("v", Main.Value("k", block["m"]));
			Assert.Equal("y", Main.List(block["l"])[1].value);
			Assert.Empty(Main.Map(block["e"]));
			Assert.Null(Main.Value("missing", block["m"]));
		}
	}
}
