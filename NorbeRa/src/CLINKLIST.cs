using System.Collections.Generic;

namespace NorbeRa
{
    /// <summary>
    /// Doubly linked list of objects with one cursor; the Get methods move the cursor and
    /// DeleteNode removes the node under it.
    /// </summary>
    public class CLINKLIST
    {
        /// <summary>
        /// The last direction decides where the cursor goes after a delete and how Next or Prev
        /// restart once the cursor has run off an end.
        /// </summary>
        public const int BACKWARD = 2;
        public const int FORWARD = 1;

        private int m_nNoOfNodes;
        private CNodeTag m_objFirstNode;
        private CNodeTag m_objCurrentNode;
        private CNodeTag m_objLastNode;
        private	short m_nLastAccessDirection;
        private class CNodeTag
        {
            internal object m_objData;
            internal CNodeTag m_objNextNode;
            internal CNodeTag m_objPrevNode;
	    } 

	    public CLINKLIST()
        {
            m_objFirstNode = null;
            m_objCurrentNode = null;
            m_objLastNode = null;

            // Starting at BACKWARD means the first GetNextNode on a new list begins at the first
            // node.
            m_nLastAccessDirection	= BACKWARD;
        }

        /// <summary>
        /// Function that inserts a new node at the end of the Linked List
        /// </summary>
        public void AddNode(object f_objDataInfo)
        {
            CNodeTag objNew = new CNodeTag();

            objNew.m_objData		    = f_objDataInfo;		/* New Node */
            objNew.m_objNextNode		= null;				/* Link object to the list */
            // Appends at the tail; the cursor stays where it was.
            objNew.m_objPrevNode		= m_objLastNode;

            if ( m_objLastNode == null )	/* If First Node Set Both First and Last pointer */
                m_objFirstNode			= m_objLastNode	= objNew;
            else	/* Update the pointers */
            {
                m_objLastNode.m_objNextNode	= objNew;
                m_objLastNode				= objNew;
            }

            m_nNoOfNodes++;				/* Update Number of Nodes in the List */
        }

        /// <summary>
        /// Function that removes the currently referenced node from the Linked List
        /// </summary>
        public void DeleteNode()
        {
            // This allocation is overwritten below before it is ever used.
            CNodeTag objTemp = new CNodeTag();

            // With no current node nothing is removed, so call a Get method first.
            if(m_objCurrentNode == null)	/* No Current node */
                return;					/* Nothing to do */

            if ( m_objCurrentNode.m_objPrevNode != null )	/* Not the First Node */
            {												/* unlink current from previous */
                m_objCurrentNode.m_objPrevNode.m_objNextNode = m_objCurrentNode.m_objNextNode;
            }

            if ( m_objCurrentNode.m_objNextNode != null )	/* Not the Last Node */
            {												/* unlink current from next */
                m_objCurrentNode.m_objNextNode.m_objPrevNode = m_objCurrentNode.m_objPrevNode;
            }

            objTemp					= m_objCurrentNode;

            // After a forward walk the cursor steps back to the previous node, so the next
            // GetNextNode returns the node after the deleted one. If it falls off the front, the
            // direction flips so GetNextNode restarts at the first node.
            switch(m_nLastAccessDirection)
            {
                case FORWARD:
                    m_objCurrentNode		= objTemp.m_objPrevNode;
                    if ( m_objCurrentNode == null )	/* Force a direction change */
                        m_nLastAccessDirection = BACKWARD;
                    break;
                case BACKWARD:
                    m_objCurrentNode		= objTemp.m_objNextNode;
                    if ( m_objCurrentNode == null )	/* Force a direction change */
                        m_nLastAccessDirection = FORWARD;
                    break;
                default:
                    break;
            }

            // First and last are updated after relinking; removing the only node leaves both null.
            if ( m_objFirstNode == objTemp )
                m_objFirstNode			= objTemp.m_objNextNode;

            if ( m_objLastNode == objTemp )
                m_objLastNode			= objTemp.m_objPrevNode;

            m_nNoOfNodes--;
        }

        /// <summary>
        /// Function that returns the first Node if any in the 
        /// Linked List.
        /// </summary>
        public object GetFirstNode()
        {			
            if ( m_objFirstNode == null )
                return null;

            // Sets the cursor and direction, so a later GetNextNode continues from the first node.
            m_objCurrentNode		= m_objFirstNode;
            m_nLastAccessDirection  = FORWARD;

            return m_objFirstNode.m_objData;
        }

        /// <summary>
        /// Function that returns the Last Node if any inthe 
        /// Linked List.
        /// </summary>
        public object GetLastNode()
        {
            if ( m_objLastNode == null )
                return null;

            m_objCurrentNode       = m_objLastNode;
            m_nLastAccessDirection = BACKWARD;

            return m_objLastNode.m_objData;
        }

        /// <summary>
        /// Function to Get The Node next to the currently accessed Node
        /// </summary>
        public object GetNextNode()
        {
            // With no cursor, a list that last walked BACKWARD restarts at the head; one that last
            // walked FORWARD is already past the end and stays there.
            if ( m_objCurrentNode == null )	// No Current Node
            {
                switch(m_nLastAccessDirection)
                {
                    case FORWARD:	
                        m_objCurrentNode = null;
                        break;
                    case BACKWARD:	
                        m_objCurrentNode = m_objFirstNode;
                        break;
                    default:
                        break;
                }
            }
            else	// Current node is there
            {
                m_objCurrentNode = m_objCurrentNode.m_objNextNode;
            }

            m_nLastAccessDirection	= FORWARD;

            if ( m_objCurrentNode != null )
                return m_objCurrentNode.m_objData;
            return null;
        }

        /// <summary>
        /// Function that returns the previously accessed Node
        /// </summary>
        public object GetPrevNode()
        {
            // Mirror of GetNextNode: after running off the tail going forward, a backward step
            // restarts at the last node.
            if ( m_objCurrentNode == null )	/* No Current Node */
            {
                switch(m_nLastAccessDirection)
                {
                    case FORWARD:
                        m_objCurrentNode = m_objLastNode;	/* Start from the End	*/
                        break;
                    case BACKWARD:	
                        m_objCurrentNode = null;			/* kill it				*/
                        break;
                    default:
                        break;
                }
            }
            else	/* Current node is there	*/
            {
                m_objCurrentNode	= m_objCurrentNode.m_objPrevNode;
            }

            m_nLastAccessDirection = BACKWARD;

            if ( m_objCurrentNode != null )
                return m_objCurrentNode.m_objData;
            return null;
        }

        /// <summary>
        /// Function that returns the Node at the specified position
        /// in the Linked List.
        /// </summary>
        public object GetNode(int f_nNode_no)
        {
            if ( f_nNode_no < 0 )
                return null;

            // Out-of-range positions return null; null can also be a stored value, so null is
            // ambiguous. Position k costs k steps and moves the cursor.
            if ( f_nNode_no >= m_nNoOfNodes )
                return null;

            object objTemp;
            int nCount = 0;

            objTemp = GetFirstNode();

            // For example, position 2 calls GetFirstNode and then GetNextNode twice.
            for (; nCount < f_nNode_no; nCount++)
                objTemp = GetNextNode();
            
            return objTemp;
        }

        /// <summary>
        ///  Function that deletes all the Nodes in the Linked List
        /// </summary>
        public void DeleteAllNodes()
        {
            int nCount = 0;

            GetFirstNode();

            // The count is taken before the loop because DeleteNode lowers m_nNoOfNodes on each
            // pass. Each delete moves the cursor back and GetNextNode moves it forward again, so
            // the loop always removes the new head.
            for(int nNoOfNodes = m_nNoOfNodes; nCount < nNoOfNodes ; nCount++)
            {
                DeleteNode();
                GetNextNode();
            }
        }

        /// <summary>
        /// Function that returns the number of nodes in Linked List
        /// </summary>
        public int GetNoOfNodes()
        {
            return m_nNoOfNodes;
        }

        /// <summary>
        /// Destructor of The class CLINKLIST
        /// </summary>
        ~CLINKLIST()
        {
            DeleteAllNodes();
        }
        /// <summary>
        /// Appends the other list's items to this one, sharing references to the same objects, and
        /// moves that list's cursor.
        /// </summary>
        public void CopyList(CLINKLIST f_objList)
        {
            object objInfo;

            // For example, with 3 nodes the other list gives GetFirstNode once and GetNextNode
            // twice.
            for (int nCount = 0; nCount < f_objList.m_nNoOfNodes; nCount++)
            {
                if (nCount == 0)
                {
                    objInfo = f_objList.GetFirstNode();
                }
                else
                {
                    objInfo = f_objList.GetNextNode();
                }

                AddNode(objInfo);
            }
        }
    }
}
