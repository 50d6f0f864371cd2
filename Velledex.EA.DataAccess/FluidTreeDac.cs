/*
 * Turns the FluidPhase elements of the flow repository XML into a flat FluidTree in which each
 * element points to its parent by index. Phases are added with parent -1. FluidType children point
 * to their phase, and Fluid elements under a type point to that type. Fluid elements placed
 * directly under a phase point to the phase. The running counter iElem is raised once for every
 * AddElement call, so each parent value is the count of elements added before that parent.
 * Elements marked Visible="False" are skipped, and so is everything under a hidden type.
 */
using System;
using System.Xml;

using Velledex.EA.Entities;

namespace Velledex.EA.DataAccess
{
    public class FluidTreeDac
    {
        public FluidTree GetFluidTree(XmlDocument flowDoc)
        {
            FluidTree fluidTree = new FluidTree();

            // Only FluidPhase elements on this exact path are read; phases nested anywhere else
            // are not part of the tree.
            XmlNodeList TheNodesList = flowDoc.SelectNodes("FlowRepository/Fluids/FluidTree/FluidPhase");

            int iElem = 0;
            foreach (XmlNode Node in TheNodesList)
            {
                if (Node.Name == "FluidPhase")
                {
                    // A missing RightScreen or BottomScreen gives an empty string. The phase's
                    // screens are then handed down to its type elements.
                    string NodeScreen = (Node.Attributes["RightScreen"] == null) ? "" : Node.Attributes["RightScreen"].Value;
                    string NodeBottomScreen = (Node.Attributes["BottomScreen"] == null) ? "" : Node.Attributes["BottomScreen"].Value;
                    // Name is required on every phase. If it is absent, the Attributes indexer
                    // returns null and .Value throws.
                    string NodeName = Node.Attributes["Name"].Value;
                    // A phase has parent -1 and category and id 0. Its own name is also passed as
                    // the phase name, which every descendant carries too.
                    fluidTree.AddElement(new TreeElement(Node.Attributes["Name"].Value,
                                                        -1, 0, 0,
                                                        NodeName, NodeScreen, NodeBottomScreen, ""));
                    // Taken before the increment, so it is the index of the phase just added. For
                    // example, the first phase is 0, its first visible type is 1, that type's two
                    // fluids are 2 and 3, and the next type is 4.
                    int ParentId = iElem;
                    iElem++;

                    if (Node.HasChildNodes)
                    {
                        foreach (XmlNode childNode in Node.ChildNodes)
                        {
                            if (childNode.Name == "FluidType")
                            {
                                // A missing Visible attribute counts as "True". Only the exact,
                                // case-sensitive string "False" hides the node, so "false" still
                                // shows.
                                if (!((((childNode.Attributes["Visible"] == null) ? "True" : childNode.Attributes["Visible"].Value) == "False")))
                                {
                                    // A type element uses the phase's index as parent and reuses
                                    // the phase's screens. Its category and id are 0 and its
                                    // default is empty.
                                    fluidTree.AddElement(new TreeElement(childNode.Attributes["Name"].Value,
                                                            (ParentId), 0, 0,
                                                            NodeName, NodeScreen, NodeBottomScreen, ""));

                                    // Index of the type just added. Fluids under this type use it
                                    // as their parent.
                                    int TypeId = iElem;

                                    iElem++;

                                    if (childNode.HasChildNodes)
                                    {
                                        foreach (XmlNode fluidNode in childNode.ChildNodes)
                                        {
                                            if (fluidNode.Name == "Fluid")
                                            {
                                                if (!((((fluidNode.Attributes["Visible"] == null) ? "True" : fluidNode.Attributes["Visible"].Value) == "False")))
                                                {
                                                    // The fluid's own screens are kept apart from the phase's,
                                                    // so later siblings still see the phase values; a missing
                                                    // attribute gives this fluid an empty screen.
                                                    string FluidBottomScreen = (fluidNode.Attributes["BottomScreen"] != null) ? fluidNode.Attributes["BottomScreen"].Value : "";
                                                    string FluidScreen = (fluidNode.Attributes["RightScreen"] != null) ? fluidNode.Attributes["RightScreen"].Value : "";
                                                    // Default is kept as the raw attribute string, or
                                                    // empty when the attribute is absent.
                                                    string DefaultFluid = (fluidNode.Attributes["Default"] == null) ? "" : fluidNode.Attributes["Default"].Value;
                                                    // Name, Category and Id are required on every
                                                    // visible fluid. Category and Id must be integer
                                                    // strings, otherwise Convert.ToInt32 throws
                                                    // FormatException.
                                                    fluidTree.AddElement(new TreeElement(fluidNode.Attributes["Name"].Value,
                                                            (TypeId), System.Convert.ToInt32(fluidNode.Attributes["Category"].Value),
                                                            System.Convert.ToInt32(fluidNode.Attributes["Id"].Value),
                                                            NodeName, FluidScreen, FluidBottomScreen, DefaultFluid));
                                                    // The counter moves only for fluids that were added,
                                                    // which keeps later parent indexes equal to the
                                                    // count of elements already added.
                                                    iElem++;
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            else if (childNode.Name == "Fluid")
                            {
                                // A fluid sitting directly under a phase takes the phase index as
                                // its parent, so it sits one level higher than fluids under a
                                // type.
                                if (!((((childNode.Attributes["Visible"] == null) ? "True" : childNode.Attributes["Visible"].Value) == "False")))
                                {
                                    string FluidBottomScreen = (childNode.Attributes["BottomScreen"] != null) ? childNode.Attributes["BottomScreen"].Value : "";
                                    string FluidScreen = (childNode.Attributes["RightScreen"] != null) ? childNode.Attributes["RightScreen"].Value : "";
                                    string DefaultFluid = (childNode.Attributes["Default"] == null) ? "" : childNode.Attributes["Default"].Value;
                                    fluidTree.AddElement(new TreeElement(childNode.Attributes["Name"].Value,
                                            (ParentId), System.Convert.ToInt32(childNode.Attributes["Category"].Value),
                                            System.Convert.ToInt32(childNode.Attributes["Id"].Value),
                                            NodeName, FluidScreen, FluidBottomScreen, DefaultFluid));
                                    // Keeps iElem equal to the number of elements added, so the
                                    // next type's index stays correct.
                                    iElem++;
                                }
                            }
                       }
                   }
                }
            }
            // Returns an empty tree when the path matches no phases.
            return fluidTree;

        }
    }
}
