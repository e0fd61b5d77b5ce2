/*
 * Keeps a doubly linked list of object references with one built-in cursor, which traversal and
 * deletion share. AddNode appends at the end without moving the cursor. GetFirstNode, GetLastNode,
 * GetNextNode, GetPrevNode and GetNode move the cursor and return the data it lands on, or null.
 * DeleteNode removes the node under the cursor and uses the last direction of travel to decide
 * where the cursor rests, so a loop of GetNextNode and DeleteNode can carry on. Only one walk can
 * run at a time, since every walk moves the same cursor.
 */
using System;
using System.Windows.Forms;

namespace TickerPlant_Common
{
    public class CLINKLIST
    {
        public const int BACKWARD = 2;
        public const int FORWARD = 1;
        /// <summary>
        /// The node count, kept in step by AddNode and DeleteNode; it starts at the default of 0.
        /// </summary>
        private int m_nNoOfNodes;
        private CNodeTag m_objFirstNode;
        private CNodeTag m_objCurrentNode;
        private CNodeTag m_objLastNode;
        /// <summary>
        /// Direction of the last move, FORWARD or BACKWARD. When the cursor is null it tells which
        /// end the walk left from. BACKWARD, also the initial value, lets GetNextNode restart at
        /// the first node; FORWARD lets GetPrevNode restart at the last.
        /// </summary>
        private short m_nLastAccessDirection;
        public CLINKLIST()
        {
            m_objFirstNode = null;
            m_objCurrentNode = null;
            m_objLastNode = null;
            m_nLastAccessDirection = BACKWARD;
        }



        /// <summary>
        /// The new node's previous link is the old last node; on an empty list the new node becomes
        /// both first and last.
        /// </summary>
        public void AddNode(Object f_objDataInfo)
        {
            CNodeTag NewNode = new CNodeTag();
          
            NewNode.m_objData = f_objDataInfo;

            NewNode.m_objNextNode = null;
            NewNode.m_objPrevNode = m_objLastNode;

            if (m_objLastNode == null)
            {
                m_objFirstNode = m_objLastNode = NewNode;
            }
            else
            {
                m_objLastNode.m_objNextNode = NewNode;
                m_objLastNode = NewNode;
            }

            m_nNoOfNodes++;
        }


        /// <summary>
        /// Unlinks the cursor node, then steps the cursor back against the direction of travel, so
        /// the next move in that direction reaches the node after the deleted one. Example: moving
        /// forward over A, B, C with the cursor on B, deleting B leaves the cursor on A, and
        /// GetNextNode then returns C. Does nothing when the cursor is null.
        /// </summary>
        public void DeleteNode()
        {
            CNodeTag objTemp = new CNodeTag();
            if (m_objCurrentNode == null)
            {
                return;
            }
            if (m_objCurrentNode.m_objPrevNode != null)
            {
                m_objCurrentNode.m_objPrevNode.m_objNextNode = m_objCurrentNode.m_objNextNode;
            }
            if (m_objCurrentNode.m_objNextNode != null)
            {
                m_objCurrentNode.m_objNextNode.m_objPrevNode = m_objCurrentNode.m_objPrevNode;
            }
            objTemp = m_objCurrentNode;
            switch (m_nLastAccessDirection)
            {
                case FORWARD: m_objCurrentNode = objTemp.m_objPrevNode;
                    // Deleting the first node while moving forward leaves no previous node;
                    // switching to BACKWARD makes the next GetNextNode start from the new first
                    // node.
                    if (m_objCurrentNode == null)
                    {
                        m_nLastAccessDirection = BACKWARD;
                    }
                    break;
                case BACKWARD: m_objCurrentNode = objTemp.m_objNextNode;
                    if (m_objCurrentNode == null)
                    {
                        m_nLastAccessDirection = FORWARD;
                    }
                    break;
            }
            // First and last are updated after the neighbours are relinked, so a single-node list
            // ends empty with both null.
            if (m_objFirstNode == objTemp)
            {
                m_objFirstNode = objTemp.m_objNextNode;
            }
            if (m_objLastNode == objTemp)
            {
                m_objLastNode = objTemp.m_objPrevNode;
            }
            m_nNoOfNodes--;
        }

        public Object GetFirstNode()
        {
            if (m_objFirstNode == null)
            {
                return null;
            }
            m_objCurrentNode = m_objFirstNode;
            m_nLastAccessDirection = FORWARD;
            return m_objFirstNode.m_objData;
        }

        public Object GetLastNode()
        {
            if (m_objLastNode == null)
            {
                return null;
            }
            m_objCurrentNode = m_objLastNode;
            m_nLastAccessDirection = BACKWARD;
            return m_objLastNode.m_objData;
        }
        public Object GetNextNode()
        {
            // After a forward walk, a null cursor means the end was passed, so it stays null.
            // After a backward walk, or on a fresh list, it restarts at the first node.
            if (m_objCurrentNode==null)
            {
                switch (m_nLastAccessDirection)
                {
                    case FORWARD: m_objCurrentNode = null;
                        break;
                    case BACKWARD: m_objCurrentNode = m_objFirstNode;
                        break;
                }
            }
            else
            {
                m_objCurrentNode = m_objCurrentNode.m_objNextNode;
            }
            m_nLastAccessDirection = FORWARD;
            if (m_objCurrentNode != null)
            {
                return m_objCurrentNode.m_objData;
            }
            return null;
        }

        public Object GetPrevNode()
        {
            if (m_objCurrentNode == null)
            {
                switch (m_nLastAccessDirection)
                {
                    case FORWARD: m_objCurrentNode = m_objLastNode;
                        break;
                    case BACKWARD: m_objCurrentNode = null;
                        break;
                }
            }
            else
            {
                m_objCurrentNode = m_objCurrentNode.m_objPrevNode;
            }
            m_nLastAccessDirection = BACKWARD;
            if (m_objCurrentNode != null)
            {
                return m_objCurrentNode.m_objData;
            }
            return null;
        }
       
            /// <summary>
            /// The index is zero-based. Each call walks from the first node and leaves the cursor
            /// on the returned node; indices outside 0 to count − 1 return null.
            /// </summary>
            public Object GetNode(int f_nNode_no)
            {
                if (f_nNode_no < 0)
                {
                    return null;
                }
                if (f_nNode_no >= m_nNoOfNodes)
                {
                    return null;
                }
                Object objData;
                int nCount = 0;
                objData = GetFirstNode();
                for (; nCount < f_nNode_no; nCount++)
                {
                    objData = GetNextNode();
                }

                return objData;
            }
        

        /// <summary>
        /// Deleting at the first node leaves the cursor null with BACKWARD set, so GetNextNode
        /// lands on the new first node; doing this count times empties the list.
        /// </summary>
        public void DeleteAllNodes()
        {
            int i = 0;
            GetFirstNode();
            int count = m_nNoOfNodes;
            for (; i < count; i++)
            {
                DeleteNode();
                GetNextNode();
            }           
        }

        public int GetNoOfNodes()
        {
            return m_nNoOfNodes;
        }

        ~CLINKLIST()
        {
            DeleteAllNodes();
        }

        /// <summary>
        /// Appends the source's data references in order, driving the source's own cursor from its
        /// first node, so a non-empty source is left with its cursor on its last node. The data
        /// objects are shared, not cloned.
        /// </summary>
        public void CopyList(CLINKLIST f_objList)
        {
            Object objData=null;
	        for (int nCounter = 0; nCounter < f_objList.m_nNoOfNodes; nCounter++)
	        {
                //Get the Scrip info from the passed list.

                if (nCounter == 0)
                {
                    objData = f_objList.GetFirstNode();
                }
                else
                {
                    objData = f_objList.GetNextNode();
                }

                //Add Node Checks for last node.

                AddNode(objData);
	        }
        }
    }
}
