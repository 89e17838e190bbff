/*
 * Parser loads a document from a path or a stream into a PMXmlRoot, mapping each element under the
 * root to the settings PMXmlValue.From reads from it.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;

/// <summary>
/// A parsed config document: each element under the root is a block of named settings.
/// </summary>
public class PMXmlRoot
{
	public Dictionary<string, Dictionary<string, PMXmlValue>> value = new Dictionary<string, Dictionary<string, PMXmlValue>>();

	public class Parser
	{
		public object parse(string path)
		{
			XmlDocument document = new XmlDocument();
			document.Load(path);
			return Read(document);
		}

		public object parse(Stream stream)
		{
			XmlDocument document = new XmlDocument();
			document.Load(stream);
			return Read(document);
		}

		private PMXmlRoot Read(XmlDocument document)
		{
			PMXmlRoot root = new PMXmlRoot();
			foreach (XmlNode block in document.DocumentElement.ChildNodes)
			{
				// Text and comment nodes between the blocks are skipped.
				if (block.NodeType != XmlNodeType.Element)
					continue;
				PMXmlValue settings = PMXmlValue.From(block);
				// A block that does not read as a map becomes an empty one, and a repeated block
				// name keeps the last block.
				root.value[block.Name] = settings.value as Dictionary<string, PMXmlValue> ?? new Dictionary<string, PMXmlValue>();
			}
			return root;
		}
	}
}
