/*
 * Stores root nodes and collects the values found at one depth. addNode appends a level-0 root.
 * getNodeValues passes each shallower root that has children to getChildValues, which descends
 * depth-first, so results follow root order and then child order.
 */
using System.Collections.Generic;

namespace ZenraVo.BLL
{
    public class TreeStruct<T>
    {
        private List<Node<T>> nodes;
        
        public List<Node<T>> Nodes
        {
          get{ return nodes; }
          set { nodes = value; }
        }
        
        public Node<T> addNode(T value)
        {
            Node<T> tempNode = new Node<T>(value);
            // Roots are always level 0.
            tempNode.Level = 0;
            nodes.Add(tempNode);
            return tempNode;
        }

        public List<T> getNodeValues(int pLevel)
        {
            List<T> lRetList = new List<T>();
            foreach (Node<T> tempNode in nodes)
            {
                if (tempNode.Level == pLevel)
                {
                    lRetList.Add(tempNode.Value);
                } 
                else
                {
                    // A root deeper than pLevel, or a shallower one with no children, adds
                    // nothing.
                    if(pLevel > tempNode.Level)
                    {
                      if(tempNode.Childnodes.Count > 0)
                      {
                          getChildValues(tempNode, pLevel, lRetList);
                      }
                    }
                }
            }

            return lRetList;
        }

        private void getChildValues(Node<T> parentNode, int pLevel, List<T> pList)
        { 
            if(parentNode.Childnodes.Count > 0)
            {
                // Only the first child's level is checked, so all siblings are taken to share it.
                // A match adds every sibling and stops descending.
                if(parentNode.Childnodes[0].Level == pLevel)
                {
                    foreach(Node<T> tempNode in parentNode.Childnodes)
                    {
                        pList.Add(tempNode.Value);
                    }
                }
                else
                {
                    // Example: if the children are at level 1 and pLevel is 3, the code recurses
                    // into each child.
                    if (pLevel > parentNode.Childnodes[0].Level)
                    {
                        foreach (Node<T> tempNode in parentNode.Childnodes)
                        {
                          getChildValues(tempNode, pLevel, pList); 
                        }
                      }
                    }
              }
        }

        public TreeStruct()
        {
           // The list starts empty so addNode can append at once.
           nodes = new List<Node<T>>();
        }
    }   
}
