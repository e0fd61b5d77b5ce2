/*
 * ArrayList for MHT images whose Add, Insert and indexer overrides just call the base list, so any
 * object is accepted.
 */
using System.Collections;

namespace ZALVORIX.mht
{
	public class mhtImageCollection : ArrayList
	{
		public override int Add(object value)
		{
			return base.Add (value);
		}

		public override void Insert(int index, object value)
		{
			base.Insert (index, value);
		}

		public override object this[int index]
		{
			get
			{
				return base[index];
			}
			set
			{
				base[index] = value;
			}
		}
	}
}
