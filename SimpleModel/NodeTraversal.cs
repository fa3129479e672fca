using System;
using System.Collections.Generic;
using DesignByContract;

using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// Keeps a list of nodes and handles the details of traversing it.
    /// </summary>
    public class NodeTraversal
    {

        /// <summary>
        /// List of nodes we're traversing.
        /// </summary>
        private List<INode> nodes;

        /// <summary>
        /// Does this list need to be regenerated?
        /// </summary>
        private bool needsRebuild;

        #region Constructors

        /// <summary>
        /// Create a traversal that builds its list of nodes on first use.
        /// </summary>
        public NodeTraversal()
        {
            // The list starts empty and the flag starts set, so the first NextNode or PriorNode
            // call always builds it from the node's root.
            nodes = new List<INode>();
            needsRebuild = true;
        }

        #endregion

        /// <summary>
        /// Cause this object to mark itself as dirty, so that it refreshes its
        /// list of nodes when NextNode or PriorNode is called.
        /// </summary>
        public void Rebuild()
        {
            // Only sets the flag; the list keeps its old contents, and Count reports them, until
            // the next NextNode or PriorNode call.
            needsRebuild = true;
        }

        /// <summary>
        /// Get the number of items in the traversal order. This is mainly
        /// for testing.
        /// </summary>
        public int Count
        {
            get
            {
                return nodes.Count;
            }
        }

        #region Retrieve Next and Prior nodes from traversal list

        /// <summary>
        /// Make sure we have the right list of nodes available, which is
        /// determined by whether the root node is in the list or the list
        /// has been marked dirty.
        /// </summary>
        /// <param name="rootNode"></param>
        private void GetNodes(INode rootNode)
        {
            DBC.Require(rootNode != null);

            // Determine whether we need a new list
            if (needsRebuild || !nodes.Contains(rootNode))
            {
                RebuildNodes(rootNode);
                // Cleared only after the rebuild, so a rebuild that throws leaves the list still
                // marked dirty.
                needsRebuild = false;
            }
        }

        /// <summary>
        /// Create a list of all of the nodes in this map, in traversal order,
        /// and put it in this object.
        /// </summary>
        /// <param name="rootNode"></param>
        private void RebuildNodes(INode rootNode)
        {
            DBC.Require(rootNode != null);

            nodes.Clear();

            Queue<INode> queue = new Queue<INode>();
            queue.Enqueue(rootNode);
            // Breadth-first: a node's children are queued before it is recorded, so the list runs
            // root, then each depth level in turn, left to right as GetChildren returns them.
            // Nodes whose flavor is excluded still have their children visited.
            while (queue.Count > 0)
            {
                INode node = queue.Dequeue();
                
                // Add the node's children to the queue
                foreach (INode child in node.GetChildren())
                {
                    queue.Enqueue(child);
                }

                // Add the node to the traversal list
                if (node.Flavor.IncludeInTraversal) nodes.Add(node);
            }
        }

        /// <summary>
        /// Get the next node after the one provided.
        /// If the node's root isn't in the list, we rebuild
        /// the list. 
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        internal INode NextNode(INode node)
        {
            return AdvanceNode(node, false);
        }

        /// <summary>
        /// Get the node before the one provided.
        /// If the node's root isn't in the list, we rebuild
        /// the list.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        internal INode PriorNode(INode node)
        {
            return AdvanceNode(node, true);
        }

        /// <summary>
        /// Advance the node in the given direction.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="reverse"></param>
        /// <returns></returns>
        private INode AdvanceNode(INode node, bool reverse)
        {
            DBC.Require(node != null);

            // If the node given is an annotation, or of a flavor left out of the traversal (a note
            // standing on its own), go to its parent
            if (node.IsAnnotation || !node.Flavor.IncludeInTraversal)
            {
                return node.Parent;
            }
            
            GetNodes(node.MyRoot);
            bool fromContention = node.Flavor.AsEnum == NodeFlavor.Contention;

            INode target = NextNodeHelper(node, reverse);
            // Only in map type 3 does stepping skip ahead to a node of the same kind. If no such
            // node other than the start exists, the loop comes back around to the starting node;
            // if the start is absent too, it never ends.
            if (target.MyMapType == SimpleModelConstants.MAP_ANALYSIS)
            {
                // Keep stepping until we reach a node of the same kind
                // (contention or not) as the one we started from
                while (fromContention != (target.Flavor.AsEnum == NodeFlavor.Contention))
                {
                    target = NextNodeHelper(target, reverse);
                }
            }

            return target;
        }

        /// <summary>
        /// Advance the node in the given direction
        /// </summary>
        /// <param name="node"></param>
        /// <param name="reverse"></param>
        /// <returns></returns>
        private INode NextNodeHelper(INode node, bool reverse)
        {
            INode target;
            if (reverse)
            {
                target = StepBackward(node);
            }
            else
            {
                target = StepForward(node);
            }
            return target;
        }

        /// <summary>
        /// Go to the next node in the order list.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private INode StepForward(INode node)
        {
            // A node not in the list gives -1, so stepping forward lands on index 0. With an empty
            // list the modulo divides by zero and throws.
            int i = nodes.IndexOf(node);
            // Wraps around: from the last of 5 nodes, (4 + 1) % 5 = 0 returns the first node.
            i = (i + 1) % nodes.Count;
            return nodes[i];
        }

        /// <summary>
        /// Go to the prior node in the order list.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private INode StepBackward(INode node)
        {
            INode target;
            int i = nodes.IndexOf(node);
            // Wraps around: from the first node, or from a node not in the list (-1), step to the
            // last one, as StepForward steps from -1 to the first.
            if (i <= 0)
            {
                target = nodes[nodes.Count - 1];
            }
            else
            {
                target = nodes[i - 1];
            }
            return target;
        }

        #endregion
    }
}
