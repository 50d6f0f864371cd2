/*
 * Turns the PECategory, PEType and PrimaryElement elements of the flow repository XML into a flat
 * PeTree in which each element points to its parent by index. A running counter gives the parent
 * indexes, in the same way as the fluid tree. Each element carries its category id, type id and
 * element id, with -1 for the levels below it. Types and elements with Visible="False" are
 * skipped, and so is everything under a hidden type.
 */
using System;
using System.Xml;

using Velledex.EA.Entities;

namespace Velledex.EA.DataAccess
{
    /// <summary>
    /// PeTreeDac - Peimary Element Tree Data Access Object
    /// </summary>
    public class PETreeDAC
    {
        public PeTree GetPETree(XmlDocument FlowDoc)
        {
            PeTree peTree = new PeTree();

            XmlNodeList TheNodesList = FlowDoc.SelectNodes("FlowRepository/PrimaryElements/PrimaryElementTree/PECategory");

            int iElem = 0;
            foreach (XmlNode Node in TheNodesList)
            {
                if (Node.Name == "PECategory")
                {
                    // A category has parent -1 and category id set from Id, and type and element
                    // ids of -1. Its screen and default are empty, and the Id attribute must be an
                    // integer string.
                    peTree.AddElement(new PeTreeElement(Node.Attributes["Name"].Value,
                                                        -1, System.Convert.ToInt32(Node.Attributes["Id"].Value), -1, -1,
                                                        "", ""));
                    // Taken before the increment. For example, category 0, its first visible type
                    // 1, that type's elements 2 and 3.
                    int ParentId = iElem;

                    iElem++;

                    if (Node.HasChildNodes)
                    {
                        foreach (XmlNode childNode in Node.ChildNodes)
                        {
                            if (childNode.Name == "PEType")
                            {
                                // Only the exact string "False" hides a type; a missing Visible
                                // attribute means shown.
                                if (!((((childNode.Attributes["Visible"] == null) ? "True" : childNode.Attributes["Visible"].Value) == "False")))
                                {
                                    // A type's own Default and Screen are stored on the type
                                    // element, and an absent attribute gives an empty string.
                                    string DefaultPE = (childNode.Attributes["Default"] == null) ? "" : childNode.Attributes["Default"].Value;
                                    string screen = (childNode.Attributes["Screen"] == null) ? "" : childNode.Attributes["Screen"].Value;
                                    peTree.AddElement(new PeTreeElement(childNode.Attributes["Name"].Value,
                                                            (ParentId), System.Convert.ToInt32(Node.Attributes["Id"].Value), System.Convert.ToInt32(childNode.Attributes["Id"].Value), -1,
                                                            screen, DefaultPE));

                                    // Index of this type, used as the parent for the elements
                                    // below it.
                                    int TypeId = iElem;

                                    iElem++;

                                    if (childNode.HasChildNodes)
                                    {
                                        foreach (XmlNode peNode in childNode.ChildNodes)
                                        {
                                            if (peNode.Name == "PrimaryElement")
                                            {
                                                if (!((((peNode.Attributes["Visible"] == null) ? "True" : peNode.Attributes["Visible"].Value) == "False")))
                                                {
                                                    // Reassigning the shared variable here does not
                                                    // change the type entry, because that entry already
                                                    // holds its own value.
                                                    DefaultPE = (peNode.Attributes["Default"] == null) ? "" : peNode.Attributes["Default"].Value;
                                                    string NodeScreen = (peNode.Attributes["Screen"] == null) ? "" : peNode.Attributes["Screen"].Value;
                                                    // Each element records all three ids, so Name and Id
                                                    // must be present on the element and Id on its type
                                                    // and category.
                                                    peTree.AddElement(new PeTreeElement(peNode.Attributes["Name"].Value,
                                                            (TypeId), System.Convert.ToInt32(Node.Attributes["Id"].Value), System.Convert.ToInt32(childNode.Attributes["Id"].Value),
                                                            System.Convert.ToInt32(peNode.Attributes["Id"].Value),
                                                            NodeScreen, DefaultPE));
                                                    // Only elements that were added move the counter,
                                                    // which keeps later parent indexes aligned.
                                                    iElem++;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return (peTree);
        }
    }
}
