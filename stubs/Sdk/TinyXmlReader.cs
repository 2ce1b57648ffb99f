// Replacement for the TinyXmlReader script over System.Xml: a pull reader that steps from tag to tag.
// Read() moves to the next opening or closing tag and returns false at the end of the text; Read(endTag) also
// returns false on the closing tag endTag. After an opening tag, content holds the text that follows it up to the
// next tag; a closing tag right after its opening tag keeps that text (the loaders that read a tag's content
// without checking isOpeningTag read it there too); <X/> reads as <X></X>.
using System.IO;
using System.Text;
using System.Xml;

public class TinyXmlReader
{
	public string tagName = string.Empty;
	public bool isOpeningTag;
	public string content = string.Empty;

	private XmlReader m_reader;
	private bool m_onTag;		// the reader already stands on the next tag, met while collecting content
	private bool m_closeEmpty;	// the last opening tag was <X/>, so its closing tag comes next

	public TinyXmlReader( string xml )
	{
		XmlReaderSettings settings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment, DtdProcessing = DtdProcessing.Ignore };
		m_reader = XmlReader.Create( new StringReader( xml.TrimStart( '\uFEFF', ' ', '\t', '\r', '\n' ) ), settings );
	}

	public bool Read()
	{
		string leaf = isOpeningTag ? content : string.Empty;
		content = string.Empty;
		if( m_closeEmpty )
		{
			m_closeEmpty = false;
			isOpeningTag = false;
			return true;
		}
		if( !m_onTag && !NextTag() )
			return false;
		m_onTag = false;
		isOpeningTag = m_reader.NodeType == XmlNodeType.Element;
		if( !isOpeningTag && m_reader.Name == tagName )
			content = leaf;
		tagName = m_reader.Name;
		if( isOpeningTag && m_reader.IsEmptyElement )
			m_closeEmpty = true;
		else if( isOpeningTag )
			content = ReadText();
		return true;
	}

	public bool Read( string endTag )
	{
		return Read() && !( !isOpeningTag && tagName == endTag );
	}

	private bool NextTag()
	{
		while( m_reader.Read() )
		{
			if( m_reader.NodeType == XmlNodeType.Element || m_reader.NodeType == XmlNodeType.EndElement )
				return true;
		}
		return false;
	}

	private string ReadText()
	{
		StringBuilder text = new StringBuilder();
		while( m_reader.Read() )
		{
			XmlNodeType type = m_reader.NodeType;
			if( type == XmlNodeType.Element || type == XmlNodeType.EndElement )
			{
				m_onTag = true;
				break;
			}
			if( type == XmlNodeType.Text || type == XmlNodeType.CDATA || type == XmlNodeType.Whitespace || type == XmlNodeType.SignificantWhitespace )
				text.Append( m_reader.Value );
		}
		return text.ToString();
	}
}
