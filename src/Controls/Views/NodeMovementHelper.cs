/*
 * Extension methods that edit a tree of torque sequence parameters kept in a top-level list, where
 * each node holds its children in ChildSequences. Deleting, reordering among siblings, demoting
 * and promoting first check whether the node sits directly in the top-level list. If it does not,
 * they call FindNodeParentsFromTopNode on each top-level node to locate its parent, then edit that
 * parent's ChildSequences. The random generator and the nodesAdded counter are static, so every
 * caller shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BatchCapture.ObjectsandStructures.ProcessTorque;

namespace BatchCapture.Controls.Views
{
    public static class NodeMovementHelper
    {
        /// <summary>
        /// Counts every node created by AddNode; no method in this class reads it.
        /// </summary>
        public static int nodesAdded = 0;

        private static Random Random = new Random();
        /// <summary>
        /// Random.Next(MaxRandom) yields 0 to MaxRandom - 1, so generated ids are never negative
        /// and pass the id &lt; 0 check in FindNodeParentsFromTopNode.
        /// </summary>
        private static int MaxRandom = 2147483640;

        /// <summary>
        /// Chooses what FindNodeParentsFromTopNode does on a matching child Id: Find collects every
        /// parent, FindFirst stops at the first parent, and Delete removes the matching child.
        /// </summary>
        public enum TorqueSequenceActions
        {
            Find = 0,
            Delete = 1,
            FindFirst = 2,
        }

        /// <summary>
        /// A null node is ignored and a top-level node is removed from the list. Otherwise each
        /// top-level subtree is searched in Delete mode, which removes the child whose Id matches.
        /// </summary>
        public static void DeleteNode(
            this ICollection<ITorqueSequenceParameter> list,
            ITorqueSequenceParameter node)
        {
            if (node == null) return;
            if (list.Contains(node))
            {
                list.Remove(node);
                return;
            }

            foreach (var n in list)
            {
                FindNodeParentsFromTopNode(n, node.Id, TorqueSequenceActions.Delete);
            }
        }

        /// <summary>
        /// Creates a selected node with a random Id. Given a parent, the node is appended to that
        /// parent's ChildSequences. Otherwise it goes at the end of the top-level list with Index
        /// set to its position, so a fourth node added to a list of three gets Index 3.
        /// </summary>
        public static void AddNode(
            this ICollection<ITorqueSequenceParameter> list,
            ITorqueSequenceParameter node = null)
        {
            var n = ProcessTorqueFactory.CreateSequenceParameter();
            n.IsSelected = true;
            n.Id = Random.Next(MaxRandom);
            nodesAdded++;
            if (node != null)
            {
                node.ChildSequences.Add(n);
                return;
            }

            if (node == null)
            {
                n.Index = list.Count;
                list.Add(n);
            }
        }

        /// <summary>
        /// Matches only top-level nodes; First throws InvalidOperationException when none has the
        /// Id.
        /// </summary>
        public static void DemoteNode(
            this IList<ITorqueSequenceParameter> list,
            long nodeId)
        {
            DemoteNode(list, list.First(node => node.Id == nodeId));
        }

        /// <summary>
        /// Moves a node under its preceding sibling as that sibling's last child. For example,
        /// demoting B in top-level [A, B, C] gives [A, C], with B at the end of A's ChildSequences.
        /// A node that is first among its siblings stays where it is.
        /// </summary>
        public static void DemoteNode(
            this IList<ITorqueSequenceParameter> list,
            ITorqueSequenceParameter node)
        {
            ITorqueSequence parent = null;
            ITorqueSequence sibling = null;
            try
            {
                // Top-level nodes skip the search and keep parent null. For nested nodes, the last
                // top-level subtree whose search finds the node supplies the parent.
                if (!list.Contains(node))
                {
                    for(var i=0; i < list.Count; i++)
                    {
                        parent = FindNodeParentsFromTopNode(list[i], node.Id, TorqueSequenceActions.FindFirst)?.FirstOrDefault() ?? parent;
                    }
                }
            }
            catch (ArgumentOutOfRangeException e)
            {
                // A subtree without the node gives null or an empty result, which keeps the parent
                // found so far, so nothing here is expected to throw this.
                return;
            }
            
            if (parent == null)
            {
                // IndexOf gives -1 for a node that is in no list searched, so index becomes -2 and
                // the method returns unchanged, as it does for the first node.
                var index = list.IndexOf(node) - 1;
                if (index < 0)
                    return;
                sibling = list.ElementAt(index);
                list.Remove(node);
            }
            else
            {
                if (!parent.ChildSequences.Contains(node))
                    return;
                var index = parent.ChildSequences.IndexOf(node) - 1;
                if (index < 0)
                    return;
                sibling = parent.ChildSequences.ElementAt(index);
                parent.ChildSequences.Remove(node);
            }

            sibling.ChildSequences.Add(node);
            node.IsSelected = true;
        }

        public static void PromoteNode(
            this IList<ITorqueSequenceParameter> list,
            long nodeId)
        {
            PromoteNode(list, list.First(node => node.Id == nodeId));
        }

        /// <summary>
        /// Moves a nested node up one level. Here oldParent holds the node's direct parent and
        /// newParent holds the level above that. Top-level nodes are left in place.
        /// </summary>
        public static void PromoteNode(
            this IList<ITorqueSequenceParameter> list,
            ITorqueSequenceParameter node)
        {
            if (node == null)
                return;
            if (list == null || list.Count < 1)
                return;
            if (list.Contains(node))
                return;
            ITorqueSequence newParent = ProcessTorqueFactory.CreateSequenceParameter();
            ITorqueSequence oldParent = ProcessTorqueFactory.CreateSequenceParameter();
            try
            {
                foreach(var sp in list)
                {
                    // FindFirst returns the direct parent as a one-element list, and the first
                    // top-level subtree that holds the node wins.
                    var par = FindNodeParentsFromTopNode(sp, node.Id, TorqueSequenceActions.FindFirst);
                    if (par != null && par.Count > 0)
                    {
                        oldParent = par.ElementAt(0);
                        break;
                    }
                }
                // This loop looks for the parent of oldParent. A miss sets newParent to null and a
                // hit breaks, so newParent ends null only when no subtree holds oldParent below
                // its top. That is the case whenever oldParent is top-level, because the search
                // never tests top-level nodes themselves.
                foreach (var n in list)
                {
                    var par = FindNodeParentsFromTopNode(n, oldParent.Id, TorqueSequenceActions.FindFirst);
                    if (par != null && par.Count > 0)
                    {
                        newParent = par.ElementAt(0);
                        break;
                    }
                    else
                    {
                        newParent = null;
                    }
                }
            }
            catch (NullReferenceException e)
            {
                return;
            }
            
            // Example: list [A], where A has child B and B has child C. Promoting C appends it to
            // A's ChildSequences, and promoting B appends it to the top-level list. In both cases
            // the node is then removed from its old parent.
            if (newParent == null)
            {
                list.Add(node);
            }
            else
            {
                newParent.ChildSequences.Add(node);
            }
            oldParent.ChildSequences.Remove(node);
            node.IsSelected = true;
        }

        
        /// <summary>
        /// Moves a node one place earlier by removing it and reinserting it at index - 1. For
        /// example, [A, B, C] moving C gives [A, B] and then [A, C, B]. The first sibling stays
        /// put.
        /// </summary>
        public static void NodeUpQueue(
            this IList<ITorqueSequenceParameter> list,
            ITorqueSequenceParameter node)
        {
            if (list.Contains(node))
            {
                var index = list.IndexOf(node);
                if (index > 0)
                {
                    list.Remove(node);
                    list.Insert(index - 1, node);
                }
                return;
            }

            ITorqueSequence parent = null;
            // The loop does not break, so the last top-level subtree that finds the node decides
            // the parent. A node found nowhere leaves parent null, and nothing moves.
            foreach (var n in list)
            {
                var par = FindNodeParentsFromTopNode(n, node.Id, TorqueSequenceActions.FindFirst);
                if (par != null)
                {
                    if (par.Count > 0)
                    {
                        parent = par.ElementAt(0);
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            if (parent != null)
            {
                var index = parent.ChildSequences.IndexOf(node);
                if (index > 0)
                {
                    parent.ChildSequences.Remove(node);
                    parent.ChildSequences.Insert(index - 1, node);
                }
            }
        }

        /// <summary>
        /// Mirror of NodeUpQueue: moving A in [A, B, C] removes it to give [B, C], then inserting
        /// at index + 1 gives [B, A, C]. The last sibling stays put.
        /// </summary>
        public static void NodeDownQueue(
            this IList<ITorqueSequenceParameter> list,
            ITorqueSequenceParameter node)
        {
            if (list.Contains(node))
            {
                var index = list.IndexOf(node);
                if (index < list.Count - 1)
                {
                    list.Remove(node);
                    list.Insert(index + 1, node);
                }
                return;
            }

            ITorqueSequence parent = null;
            foreach(var n in list)
            {
                var par = FindNodeParentsFromTopNode(n, node.Id, TorqueSequenceActions.FindFirst);
                if (par != null)
                {
                    if (par.Count > 0)
                    {
                        parent = par.ElementAt(0);
                    }
                    else
                    {
                        continue;
                    }
                }
            }

            if (parent != null)
            {
                var index = parent.ChildSequences.IndexOf(node);
                if (index < parent.ChildSequences.Count - 1)
                {
                    parent.ChildSequences.Remove(node);
                    parent.ChildSequences.Insert(index + 1, node);
                }
            }
        }

        /// <summary>
        /// Recursively search the node tree for the parent of the specified node.
        /// If the action is delete we search for the child to delete and then remove it.
        /// If the action is Find or FindFirst we'll return a collection of the parents of the nodes that match the id.
        /// </summary>
        /// <returns>Null if id is out of bounds or if node doesn't have children, otherwise it will return a collection of all the parents found </returns>
        public static ICollection<ITorqueSequence> FindNodeParentsFromTopNode(
            this ITorqueSequence node,
            long id,
            TorqueSequenceActions action = TorqueSequenceActions.Find)
        {
            if (id < 0)
                return null;
            // Only children are compared with id, never the node passed in, so a top-level node is
            // never reported; callers test list membership first for that case.
            if (node.ChildSequences == null || node.ChildSequences.Count < 1)
                return null;
            List<ITorqueSequence> results = new List<ITorqueSequence>();
            var added = false;
            foreach (var child in node.ChildSequences)
            {
                // Returning right after Remove ends the foreach over the collection it changed.
                // The empty list reports nothing, so the caller goes on to search its other
                // children.
                if (action == TorqueSequenceActions.Delete && child.Id == id)
                {
                    node.ChildSequences.Remove(child);
                    return new List<ITorqueSequence>();
                }

                // added lets each parent enter results once, even when several direct children
                // share the id.
                if (child.Id == id && !added)
                {
                    if (action == TorqueSequenceActions.FindFirst)
                    {
                        return new List<ITorqueSequence>{ node };
                    }
                    results.Add(node);
                    added = true;
                }

                // The search is depth-first: a child's subtree is searched before its next sibling
                // is tested. Example: A has children B and C, and B has child D with Id 7.
                // Searching A for 7 finds no match among A's children, recurses into B, gets [B],
                // and returns [B].
                var returned = FindNodeParentsFromTopNode(child, id, action);
                if (returned != null && returned.Count > 0)
                {
                    results.AddRange(returned);
                    if(action == TorqueSequenceActions.FindFirst)
                        return results;
                }
            }
            return results;
        }
    }
}
