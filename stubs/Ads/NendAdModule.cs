// Stands in for the nend ad module (the ad service): it never has an ad ready, so AdUtility shows its error
// dialog and gives no reward. Compiled into Assembly-CSharp, where the game's IAdModule is.
using System.Collections;

namespace App
{
	public class NendAdModule : IAdModule
	{
		public void Initialize() { }
		public bool ready { get { return false; } }
		public IEnumerator CoShow() { yield break; }
		public bool successed { get { return false; } }
		public void Cleanup() { }
	}
}
