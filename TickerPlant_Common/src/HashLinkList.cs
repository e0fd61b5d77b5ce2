/*
 * Stores objects in insertion order in a doubly linked list and also indexes each node by key in a
 * Hashtable, so lookup and removal by key do not walk the list. One cursor plus the direction of
 * the last move drive GetNextNode and GetPrevNode. GetFirstNode and GetLastNode reset both, and
 * DeleteNode moves the cursor off the removed node so a walk can continue. The node count is kept
 * by hand next to the hash, and the index lookup checks against it.
 */
using System.Collections;

namespace TickerPlant_Common 
{
    class CNodeTag
    {
        internal object m_objData ;
        internal CNodeTag m_objNextNode ;
        internal CNodeTag m_objPrevNode ;
    }

    public class HashLinkList
    {
        public const int BACKWARD = 2;
        public const int FORWARD = 1;

        private int m_nNoOfNodes;
	
        private CNodeTag m_objFirstNode;
        private CNodeTag m_objCurrentNode;
        private CNodeTag m_objLastNode ;
        
        private Hashtable m_objHash = new Hashtable();
        /// <summary>
        /// Holds FORWARD or BACKWARD. When the cursor is null, this tells GetNextNode and
        /// GetPrevNode whether the walk ran off the end or off the front. It starts as BACKWARD, so
        /// the first GetNextNode on a fresh list returns the first node.
        /// </summary>
        private short m_nLastAccessDirection ;

        public HashLinkList()
        {
            m_objFirstNode = null;
            m_objCurrentNode = null;
            m_objLastNode = null;
            m_nLastAccessDirection = BACKWARD;        
        }

        public void AddNode(object f_objDataInfo, object f_objKeyInfo)
        {
            CNodeTag l_objNewNode = new CNodeTag();
            
            // A null key adds nothing, and the node built above is dropped.
            if(f_objKeyInfo == null)
                return ;
            
            l_objNewNode.m_objData = f_objDataInfo;

            l_objNewNode.m_objNextNode = null ;
            l_objNewNode.m_objPrevNode = m_objLastNode;

          if (m_objLastNode == null )
             m_objFirstNode = m_objLastNode = l_objNewNode;         
          else
          {
              m_objLastNode.m_objNextNode = l_objNewNode;        
			  m_objLastNode = l_objNewNode ;
          }
            m_nNoOfNodes ++ ;

			// Hashtable.Add runs last and throws ArgumentException when the key is already
			// present.
			m_objHash.Add(f_objKeyInfo, l_objNewNode);           
        }

        public void DeleteNode(object f_objKeyInfo)
        {
            CNodeTag l_objTempNode = new CNodeTag();
            CNodeTag l_objTempCurrentNode = new CNodeTag();

            if(f_objKeyInfo == null)
                return ;

            if(!m_objHash.ContainsKey(f_objKeyInfo))
                return ;
			
            l_objTempCurrentNode = (CNodeTag) m_objHash[f_objKeyInfo];
            
            if(l_objTempCurrentNode == null)
                return;

            // The cursor moves to the node being deleted even if it pointed elsewhere, so after
            // this call it sits on a neighbour of the removed node.
            m_objCurrentNode = l_objTempCurrentNode;
            
            if( m_objCurrentNode == null )
                return ;

            if( m_objCurrentNode.m_objPrevNode != null)
                m_objCurrentNode.m_objPrevNode.m_objNextNode = m_objCurrentNode.m_objNextNode ;
            if( m_objCurrentNode.m_objNextNode != null )
                m_objCurrentNode.m_objNextNode.m_objPrevNode = m_objCurrentNode.m_objPrevNode ;
            
            l_objTempNode = m_objCurrentNode;          

            // Picks the neighbour that keeps the walk going. With A,B,C, calling GetFirstNode then
            // GetNextNode leaves the cursor on B moving FORWARD. Deleting B then puts the cursor
            // on A, so the next GetNextNode returns C. If there is no neighbour on that side, the
            // direction flips so the following call restarts from the first or last node.
            switch( m_nLastAccessDirection)
            {
                case FORWARD:
                    m_objCurrentNode = l_objTempNode.m_objPrevNode ;
                    if (m_objCurrentNode == null)
                        m_nLastAccessDirection = BACKWARD ;
                    break;

                case BACKWARD:
                    m_objCurrentNode = l_objTempNode.m_objNextNode ;
                    if (m_objCurrentNode == null )
                        m_nLastAccessDirection = FORWARD ;
                    break;
            }

            if(m_objFirstNode == l_objTempNode)
                m_objFirstNode = l_objTempNode.m_objNextNode;
            
            if( m_objLastNode == l_objTempNode)
                m_objLastNode = l_objTempNode.m_objPrevNode;

            m_nNoOfNodes-- ;

		    m_objHash.Remove(f_objKeyInfo);
        }

        public object GetFirstNode( )
        {
            if(m_objFirstNode == null)
                return null;
            
            m_objCurrentNode = m_objFirstNode ;
            
            m_nLastAccessDirection = FORWARD ;
            
            return m_objFirstNode.m_objData;
        }

        public object GetLastNode( )
        {
            if( m_objLastNode == null )
                return null ;
			
            m_objCurrentNode = m_objLastNode ;
            
            m_nLastAccessDirection = BACKWARD ;
            
            return m_objLastNode.m_objData ;
        }

        public object GetNextNode( )
        {
            if ( m_objCurrentNode == null )
            {
                // A null cursor after a forward move means the walk passed the last node, so it
                // stays null. After a backward move, or on a fresh list, the walk restarts at the
                // first node.
                switch( m_nLastAccessDirection )
                {
                    case FORWARD:
                        m_objCurrentNode = null ;
                        break;

                    case BACKWARD:
                        m_objCurrentNode = m_objFirstNode ;
                        break;
                }
            }   
            else
                m_objCurrentNode = m_objCurrentNode.m_objNextNode ;

            m_nLastAccessDirection = FORWARD ;

            if (m_objCurrentNode != null )
                return m_objCurrentNode.m_objData ;
            else
                return null ;
        }

        public object GetPrevNode( )
        {
            if( m_objCurrentNode == null )
            {
                // This mirrors GetNextNode: a null cursor after a forward move restarts at the
                // last node.
                switch ( m_nLastAccessDirection )
                {
                    case FORWARD:
                        m_objCurrentNode = m_objLastNode ;
                        break;
                    
                    case BACKWARD:
                        m_objCurrentNode = null ;
                        break;
                }               
            }
            else
                m_objCurrentNode = m_objCurrentNode.m_objPrevNode ;

            m_nLastAccessDirection = BACKWARD ;

            if (m_objCurrentNode != null )
                return m_objCurrentNode.m_objData ;
            else
                return null ;
        }

        public object GetNode(object f_objKeyInfo)
        {
            CNodeTag l_objTempNode = new CNodeTag();
            
            if(f_objKeyInfo == null)
                return null ;
            if(!m_objHash.ContainsKey(f_objKeyInfo))
                return null ;

            // Lookup by key reads only the hash and leaves the cursor and direction untouched.
            l_objTempNode = (CNodeTag) m_objHash[f_objKeyInfo];

            if (l_objTempNode != null)
                return l_objTempNode.m_objData ;
            else
                return null ;
            
        }

        public object GetNode(int f_nNode_no)
        {
            object l_objRetVal;
            int nLoopAt = 0;

            if(f_nNode_no < 0)
                return null ;

            if(f_nNode_no >= m_nNoOfNodes)
                return null ;

            l_objRetVal = GetFirstNode( );

            // Walks from the first node, so the cost grows with the index and the cursor ends on
            // the returned node. For index 2 it calls GetFirstNode once and GetNextNode twice.
            for( ; nLoopAt < f_nNode_no ; nLoopAt++ )
                l_objRetVal = GetNextNode( ) ;

            return (l_objRetVal) ;
        }

        public void DeleteAllNodes()
        {
            CNodeTag l_objTempNode = new CNodeTag();

			// Drops the hash entries and the end pointers at once without unlinking each node. The
			// count and direction return to their constructed values.
			m_objHash.Clear();
		    
            m_objFirstNode = null;
            m_objCurrentNode = null;
            m_objLastNode = null;
            m_nLastAccessDirection = BACKWARD;
            m_nNoOfNodes = 0;            
        }	

        public int GetNoOfNodes()
        {
            return m_nNoOfNodes ;
        }

        ~HashLinkList()
        {
            DeleteAllNodes();
        }
    }
}
