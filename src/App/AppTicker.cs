/*
 * Keeps a list of callbacks that the singleton invokes in registration order on every Unity
 * Update. Add returns an ID taken from the wrapper's hash code, and Remove drops the first entry
 * with that ID.
 */
using System.Collections.Generic;

namespace App
{
	public class AppTicker : SingletoneMonoBehaviour<AppTicker>
	{
		public delegate void TickFunc();
		private class User	// .NET3.5だとclassの充実度がすごい低いので一応クラス
		{
			public TickFunc _func = null;
			public int _id = 0;
		}

		List<User> _userList = new List<User>(32);
		public int Add(TickFunc func)
		{
			User user = new User();
			user._func = func;
			user._id = user.GetHashCode();
			_userList.Add(user);
			return user._id;
		}
		/// <summary>
		/// An ID that is not in the list is ignored.
		/// </summary>
		public void Remove(int tickerID)
		{
			for(var i=0; i<_userList.Count; ++i)
			{
				if(_userList[i]._id != tickerID)continue;

				_userList.RemoveAt(i);
				break;
			}
		}
		private void Update()
		{
			for(var i=0; i<_userList.Count; ++i)
			{
				_userList[i]._func();
			}
		}
	}
}
