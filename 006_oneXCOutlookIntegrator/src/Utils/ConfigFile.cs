/*
 * Holds a settings file as an in-memory XML document of named string values and writes it back to
 * disk. The document has a ParameterList root with Parameter elements, each holding a Name child
 * and a Value child, for example Name LogLevel with Value 2. GetValue and SetValue find a
 * Parameter by its Name text. SetValue creates the root and entries as needed and saves the whole
 * file after every change, so Load must run first or the existing file is overwritten with only
 * the newly set values.
 */
using System;
using System.IO;
using System.Windows;
using System.Xml;

namespace oneXCOutlookIntegrator.Utils
{
    public class ConfigFile
    {
        //
        // Member variables
        //
        XmlDocument m_storageFile = new XmlDocument();
        /// <summary>
        /// Stays empty until the constructor sets it. An empty path makes Load and Save do nothing.
        /// </summary>
        string m_filePath = "";

        /// <summary>
        /// Create ConfigFile object using the given file path.
        /// </summary>
        public ConfigFile(string filePath)
        {
            m_filePath = filePath;
        }

        /// <summary>
        /// Load the file from disk
        /// </summary>
        public bool Load()
        {
            bool bResult = false;

            // A missing file returns false and leaves an empty document, which later reads treat
            // as having no parameters.
            if (File.Exists(m_filePath))
            {
                try
                {
                    if (!string.IsNullOrEmpty(m_filePath))
                    {
                        // With no resolver, external DTD or entity references in the file are not
                        // fetched while it is parsed.
                        m_storageFile.XmlResolver = null;
                        // Only XML syntax errors are caught and logged. Access and IO errors reach
                        // the caller.
                        m_storageFile.Load(m_filePath);
                        bResult = true;
                    }
                }
                catch (XmlException e)
                {
                    DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, e.ToString());
                }
            }
            return bResult;
        }

        /// <summary>
        /// Save file to disk.
        /// </summary>
        public bool Save()
        {
            bool bResult = false;
            try
            {
                // Any failure, such as a locked or read-only file, is logged and reported as false
                // rather than thrown.
                if (!string.IsNullOrEmpty(m_filePath) && m_storageFile != null)
                {
                    m_storageFile.Save(m_filePath);
                    bResult = true;
                }
            }
            catch (Exception e)
            {
                DebugLog.OI.WriteLineTimeStamp(LogFile.LEVEL.ERROR, e.ToString());
            }
            return bResult;
        }

        /// <summary>
        /// Copy file.
        /// </summary>
        public bool Copy(string targetFile)
        {
            bool bResult = false;

            if (!string.IsNullOrEmpty(targetFile) && !string.IsNullOrEmpty(m_filePath))
            {
                // Copies the file as it is on disk, not the in-memory document, and overwrites the
                // target. Copy errors are thrown to the caller.
                File.Copy(m_filePath, targetFile, true);
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// Returns the value of a parameter from the Config file.
        /// </summary>
        /// <param name="param">The name of the configuration parameter.</param>
        /// <returns>Value if found otherwise null.</returns>
        public string GetValue(string param)
        {
            string result = null;

            // Get the root node.
            if (m_storageFile != null)
            {
                // Get the named parameter if found.
                XmlNode param_node = GetParameter(param);

                // Get its children and find the parameter
                if (param_node != null)
                {
                    foreach (XmlNode param_child in param_node.ChildNodes)
                    {
                        // Only the first Value child counts. An empty Value element returns an
                        // empty string rather than null.
                        if (param_child.Name == "Value")
                        {
                            result = param_child.InnerText;
                            break;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the specified parameter to the passed in value.
        /// </summary>
        /// <param name="name">The Parameter name.</param>
        /// <param name="value">The string representation of the parameter.</param>
        public void SetValue(string name, string value)
        {
            if (m_storageFile != null)
            {
                // Look for the parameter.
                XmlNode parameter_node = GetParameter(name);

                // If found update the value otherwise
                // Create a new tuple and set the value.
                if (parameter_node != null)
                {
                    UpdateParameter(parameter_node, value);
                }
                else
                {
                    // If there is not root element create one.
                    if (m_storageFile.DocumentElement == null)
                    {
                        // Needed when no file was loaded, because AddParameter appends to
                        // DocumentElement.
                        CreateRootElement();
                    }

                    AddParameter(name, value);
                }

                // Every change rewrites the whole file, so several setters in a row cause several
                // writes.
                Save();
            }
        }

        /// <summary>
        /// Get the named parameter from the storage file.
        /// </summary>
        private XmlNode GetParameter(string name)
        {
            XmlNode parameter_node = null;

            if (m_storageFile.DocumentElement != null)
            {
                foreach (XmlNode child_node in m_storageFile.DocumentElement.ChildNodes)
                {
                    // Found a paramter.
                    if (child_node.Name == "Parameter")
                    {
                        // foreach child pparameter element.
                        foreach (XmlNode subparam_node in child_node.ChildNodes)
                        {
                            // Found the Name node.
                            if (subparam_node.Name == "Name" && subparam_node.InnerText == name)
                            {
                                parameter_node = child_node;
                                // break leaves only the inner loop, so with duplicate names the
                                // last matching Parameter is the one returned and updated.
                                break;
                            }
                        }
                    }
                }
            }
            return parameter_node;
        }

        private void CreateRootElement()
        {
            // Add the XML document declaration section.
            XmlDeclaration dec = m_storageFile.CreateXmlDeclaration("1.0", "utf-8", null);

            // Add the root element.
            XmlElement root = m_storageFile.CreateElement("ParameterList");

            // DocumentElement is null here, so InsertBefore with a null reference appends the
            // declaration. The root is then appended after it, which keeps the declaration first.
            m_storageFile.InsertBefore(dec, m_storageFile.DocumentElement);
            m_storageFile.AppendChild(root);
        }

        private void AddParameter(string name, string value)
        {
            // Add the Parameter element.
            XmlElement param_node = m_storageFile.CreateElement("Parameter");

            // Add the Name element and init with passed in name.
            XmlElement name_node = m_storageFile.CreateElement("Name");
            name_node.InnerText = name;

            // Add the value element to the document.
            XmlElement value_node = m_storageFile.CreateElement("Value");
            value_node.InnerText = value;

            // Assemble the doc
            param_node.AppendChild(name_node);
            param_node.AppendChild(value_node);
            m_storageFile.DocumentElement.AppendChild(param_node);
        }

        private static void UpdateParameter(XmlNode parentNode, string value)
        {
            // Locate the value node.
            foreach (XmlNode child_node in parentNode.ChildNodes)
            {
                // Found the value, update it.
                if (child_node.Name == "Value")
                {
                    // Every Value child is updated. A Parameter with no Value child is left
                    // unchanged, so GetValue keeps returning null for it.
                    child_node.InnerText = value;
                }
            }
        }
    }
}
