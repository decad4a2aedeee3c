/*
 * Static helpers over System.Xml's XmlDocument: they build documents from text, files or streams,
 * find elements by tag name and read their text or attributes, change text, attributes or inner
 * XML, and escape or unescape the five XML special characters. The class holds no state, so
 * callers load a document (getXmlDoc, ParseXML), then pass that same instance to the readers and
 * writers. Each writer changes the passed document in place and then saves the whole document to
 * the given path. Lookups by tag go through GetElementsByTagName, whose matches come in document
 * order, or through a "//" XPath that picks the first match in document order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Data;
using System.IO;
using System.Text;

namespace Alnoren.LIB.BaseCommon
{
    public class XmlHelper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public XmlHelper()
        { }

        /// <summary>
        /// 校验文件的合法性（"&", "'", "\"", "<", ">" ）
        /// </summary>
        public static string ContentValidate(string content)
        {  
                // "&" must be replaced first; done later it would turn the "&" of "&lt;" and the
                // others into "&amp;", e.g. "<" would end up as "&amp;lt;".
                content = content.Replace("&", "&amp;");           
                content = content.Replace("'", "&apos;");
                content = content.Replace("\"", "&quot;");

                content = content.Replace("<", "&lt;");
                content = content.Replace(">", "&gt;");

            return content;
        } 
        


        /// <summary>
        /// The returned list is live: elements later added to or removed from doc show up in it.
        /// </summary>
        public static XmlNodeList GetNodeListByTag(XmlDocument doc, string tagName)
        {
            try
            {
                return doc.GetElementsByTagName(tagName);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// InnerText joins the text of all descendants, so an element with child elements yields
        /// their text run together; no match gives an empty list.
        /// </summary>
        public static IList<string > GetNodeValuesByTag(XmlDocument doc, string tagName)
        {
           IList<string > nodeValueList = new List <string> (); 
                XmlNodeList nl = doc.GetElementsByTagName(tagName);
                foreach (XmlNode xn in nl)
                {
                    if (xn != null)
                    {
                        nodeValueList.Add(xn.InnerText);
                    }
                }

                return nodeValueList;

        }
        /// <summary>
        /// Gives one Hashtable per matching element, in document order, keyed by attribute name; an
        /// element without attributes still adds an empty table.
        /// </summary>
        public static IList<Hashtable> GetAttributeValuesByTag(XmlDocument doc, string tagName)
        {
            IList<Hashtable > attrValueList = new List<Hashtable>();
                XmlNodeList nl = doc.GetElementsByTagName(tagName);

                Hashtable hstable;
                XmlAttributeCollection acollection;
                foreach (XmlNode xn in nl)
                {
                    if (xn != null)
                    {
                        hstable = new Hashtable();
                        acollection = xn.Attributes;
                        foreach (XmlAttribute attr in acollection)
                        {
                            hstable.Add(attr.Name, attr.Value);
                        }
                        attrValueList.Add(hstable);
                    }
                }

                return attrValueList;

        }

      

        /// <returns>节点内容</returns>
        public static string GetNodeValueByTag(XmlDocument doc, string tagName)
        {
            try
            {
                // Returns the InnerText of the first matching element, or "" when none matches.
                XmlNodeList nl = doc.GetElementsByTagName(tagName);
                string nodeValue = "";
                foreach (XmlNode xn in nl)
                {
                    if (xn != null)
                    {
                        nodeValue = xn.InnerText;
                        break;
                    }
                }

                return nodeValue;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns null when xml is null or not well-formed, which keeps that case apart from ""
        /// for a parsed document with no matching element.
        /// </summary>
        public static string GetNodeValueByTag(string xml, string tagName)
        {
            try
            {
                XmlDocument doc = ParseXML(xml);
                if (doc != null)
                {
                    return GetNodeValueByTag(doc, tagName);
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Reads only the first matching element and returns null when no element matches.
        /// </summary>
        public static string GetAttributeValue(XmlDocument doc, string tagName, string AttributeName)
        {
            try
            {
                string val = null;
                XmlNodeList nl = doc.GetElementsByTagName(tagName);
                foreach (XmlNode xn in nl)
                {


                    XmlAttributeCollection acollection = xn.Attributes;
                    // If that element lacks the attribute, the indexer yields null and the next
                    // line throws.
                    XmlAttribute attr = acollection[AttributeName];

                    val = attr.Value;


                    break;
                }
                return val;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static void UpdateAttributeValueByID(XmlDocument doc, string tagName, string ID, Hashtable attrValue, string filePath)
        {
            try
            {
                XmlNodeList nl = doc.GetElementsByTagName(tagName);
                for (int i = 0; i < nl.Count; i++)
                {
                    XmlNode xn = nl[i];
                    // Every element checked before the match needs an "ID" attribute, or this line
                    // throws.
                    if (xn.Attributes["ID"].Value.ToString() == ID)
                    {
                        foreach (DictionaryEntry de in attrValue)
                        {
                            string key = de.Key.ToString().Trim();
                            string val = de.Value.ToString().Trim();
                            // Keys and values are trimmed, and each key must already exist as an
                            // attribute on the element; if a later key is missing, the earlier
                            // assignments stay in memory but are not saved.
                            xn.Attributes[key].Value = val;
                        }
                        // Only the first element whose ID matches is changed and saved; with no
                        // match the file is left untouched.
                        doc.Save(filePath);
                        break;
                    }
                }


            }
            catch (Exception e)
            {
                throw e;
            }

        }
        public static void WriteAttributeValue(XmlDocument doc, string tagName, string attrName, string attrValue, string filePath)
        {
            try
            {
                XmlNodeList nl = doc.GetElementsByTagName(tagName);
                if (nl.Count > 0)
                {
                    XmlNode xn = nl[0];

                    // Only the first element with the tag is changed; with no such element nothing
                    // is written or saved.
                    xn.Attributes[attrName].Value = attrValue;
                    doc.Save(filePath); 
                }

            }
            catch (Exception e)
            {
                throw e;
            }

        }
        public static void WriteNodeValueByTag(XmlDocument doc, string tagName, string Name, string Filepath)
        {
            try
            {
                // tagName is spliced into an XPath, so it must be a valid name step; when nothing
                // matches, SelectSingleNode gives null and the assignment throws. Setting
                // InnerText stores Name as text, escaping any markup in it.
                doc.SelectSingleNode("//" + tagName).InnerText = Name;
                doc.Save(Filepath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
       
        public static XmlElement Find_Node(XmlDocument doc, string Node_Key)
        {
            try
            {

                XmlElement obj = null;


                XmlNodeList nl = doc.GetElementsByTagName(Node_Key);
                foreach (XmlNode xn in nl)
                {
                    if (xn != null)
                    {
                        // GetElementsByTagName returns only elements, so this cast holds.
                        obj = (XmlElement)xn;
                        break;
                    }
                }
                return obj;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static void WriteNodeXmlByTag(XmlDocument doc, string tagName, string innerXml, string Filepath)
        {
            try
            {
                // Unlike InnerText, InnerXml parses innerXml as markup, replacing all children; it
                // must be a well-formed fragment or the set throws.
                doc.SelectSingleNode("//" + tagName).InnerXml = innerXml;
                doc.Save(Filepath);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static void AddNode(XmlDocument doc, string tagName, Hashtable attribute, string innerXml, string filePath)
        {
            XmlElement e1 = doc.CreateElement(tagName);
            foreach (DictionaryEntry de in attribute)
            {
                e1.SetAttribute(de.Key.ToString().Trim(), de.Value.ToString().Trim());
            }
            // The new element becomes the first child of the root, with trimmed attribute names
            // and values.
            XmlNode currentRoute = doc.DocumentElement.PrependChild(e1);
           
                // "//" + tagName returns the first match in document order, and the root's first
                // child precedes every other descendant, so this picks the new element unless the
                // root element itself has that name.
                doc.SelectSingleNode("//" + tagName).InnerXml += innerXml;
                doc.Save(filePath);
            
        }

        public static void DeleteNodeByID(XmlDocument doc, string tagName, string ID, string filePath)
        {
        }
        public static void AppendNodeXmlByTag(XmlDocument doc, string tagName, string innerXml, string Filepath)
        {
            try
            {      
                    // The existing children are serialized, joined with innerXml and parsed again,
                    // so the element gets new child node objects and references to the old ones no
                    // longer point into the document.
                    doc.SelectSingleNode("//" + tagName).InnerXml += innerXml;
                    doc.Save(Filepath);
               
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same null rule as the string overload of GetNodeValueByTag.
        /// </summary>
        public static string GetAttributeValue(string xml, string tagName, string AttributeName)
        {
            try
            {
                XmlDocument doc = ParseXML(xml);
                if (doc != null)
                {
                    return GetAttributeValue(doc, tagName, AttributeName);
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 解析XML,将xml文本字符串加载为一个system.xml的XmlDocument实例
        /// </summary>
        public static XmlDocument ParseXML(string xml)
        {
            // Null input and text that fails to parse both give null rather than an exception.
            if (xml == null)
            {
                return null;
            }

            // Uses CreateXmlDocument so that parsed text gets the same null resolver as documents
            // built elsewhere here.
            XmlDocument doc = CreateXmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch
            {
                return null;
            }
            return doc;
        }

        public static string StreamToString(Stream inStream)
        {
            string xmlstr = string.Empty;
            // Length is read outside the try, so a stream that cannot report its length throws
            // instead of returning null.
            byte[] strArr = new byte[inStream.Length];
            try
            {
                inStream.Read(strArr, 0, strArr.Length);
                Encoding utf = Encoding.UTF8;
                // The bytes are decoded as UTF-8 whatever encoding the XML declares.
                xmlstr = utf.GetString(strArr, 0, strArr.Length);
            }
            catch
            {
                return null;
            }
            return xmlstr;
        }



        public static XmlDocument CreateXmlDocument()
        {
            XmlDocument doc = new XmlDocument();      
            // With no resolver, references to external resources such as an external DTD are not
            // fetched while loading.
            doc.XmlResolver = null;
            return doc;
        }

        /// <summary>
        /// Loads from a path or URI and sets the same null resolver as CreateXmlDocument.
        /// </summary>
        public static XmlDocument getXmlDoc(String xmlFile)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(xmlFile);
                return doc;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
      

        /// <summary>
        /// 获取节点的xml字符串
        /// </summary>
        /// <param name="xmlStr">节点</param>
        /// <param name="tagName">标签名</param>
        public static string GetNodeXml(string xmlStr, string tagName)
        {
            try
            {
                XmlDocument xmldoc = ParseXML(xmlStr);
                // ParseXML returns null for null or malformed input; the call on xmldoc then
                // throws and the exception is rethrown.
                XmlNodeList nl = xmldoc.GetElementsByTagName(tagName);
                if (nl.Count > 0)
                {
                    XmlNode xnl = nl.Item(0);
                    // Returns the inner markup of the first match only, without the element's own
                    // tags; no match gives "".
                    return xnl.InnerXml;
                }
                return "";
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 将转义字符转为原来字符
        /// </summary>
        public static string Unescape(string xmlString)
        {
            // "&amp;" is decoded last so that "&amp;lt;" becomes the text "&lt;" rather than "<";
            // this keeps Unescape the inverse of ContentValidate.
            return xmlString.Replace("&apos;", "'").Replace("&quot;", "\"").Replace("&gt;", ">")
                .Replace("&lt;", "<").Replace("&amp;", "&");
        }
        /// <summary>
        /// 根据文件路径 文件名生成xml文件
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="fileName">文件名称</param>
        /// <param name="doc">XmlDocument</param>
        public static void SaveXml(string path, string fileName, XmlDocument doc, bool cover)
        {
            try
            {
                // Creates the directory chain first so that Save does not fail on a missing
                // folder.
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                string fullName = Path.Combine(path, fileName);
                // With cover false, an existing file is left as it is and the method returns
                // without saving.
                if (!cover && File.Exists(fullName)) return;
                doc.Save(fullName);
            }
            catch (Exception ex)
            {
                // The new message is the full type name, ".SaveXml->" and the original message.
                throw new Exception(typeof(XmlHelper).ToString() + ".SaveXml->" + ex.Message);
            }
        }

    }
}
