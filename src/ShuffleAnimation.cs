/*
 * A shuffle banner grows, holds and shrinks on demand, and whenever GameConfigs2015 raises its
 * event this component sets BribeviaLogoAnim's skip-level flag from the XML config. The instance
 * subscribes in Awake and unsubscribes in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using System.Xml;

public class ShuffleAnimation : MonoBehaviour
{
		private static ShuffleAnimation _instance;
		
		/// <summary>
		/// Returns the live instance, else one found in the scene, else a new GameObject with this
		/// component added.
		/// </summary>
		public static ShuffleAnimation Instance {
				get {
						if (_instance == null) {
								_instance = FindObjectOfType<ShuffleAnimation> ();
						} 
						if (_instance == null) {
								GameObject obj = new GameObject ("ShuffleAnimation");
								_instance = obj.AddComponent<ShuffleAnimation> ();
						} 
						return _instance;
				}
		}
		
		Vector3 defaultScale;
		void Awake ()
		{
				_instance = this;
				Reset (true);
				GameConfigs2015.CheckSkipLevelEvent += CheckSkipLevelButton;
		}

		public void CheckSkipLevelButton()
		{
				XmlNode skipNode = gameConfigs.mee.xmlDoc.SelectNodes ("gameconfigs/skip")[0];
				string skipStr = skipNode.Attributes.GetNamedItem ("On").Value;
		int skipOn = 0;
		// A non-numeric value leaves skipOn at 0, so only the value 1 turns the skip button on.
		int.TryParse(skipStr, out skipOn);
		if(skipOn == 1)
		{
			BribeviaLogoAnim.isSkipLeelbtn = true;
		}
		else
		{
			BribeviaLogoAnim.isSkipLeelbtn = false;
		}
		}

		void OnDestroy ()
		{
				_instance = null;
				GameConfigs2015.CheckSkipLevelEvent -= CheckSkipLevelButton;
		}

		public void Reset (bool reset)
		{
		
				// defaultScale is the size PlayAnim grows back to, so this must run while the
				// object still has its full scale.
				defaultScale = transform.localScale;
				transform.localScale = Vector3.zero;
				
		}
		public void Reset ()
		{
				transform.localScale = Vector3.zero;
		}

		public IEnumerator PlayAnim ()
		{
				
				if (WinningConditions.obj) {
						if (!WinningConditions.obj.isGameOver) {
								gameObject.SetActive (true);
								gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 1;
								iTween.Stop (gameObject);
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", defaultScale, "time", 1, "islocal", true));
								
								// The banner grows over 1 s, stays full for about 1 s, then
								// shrinks over 1 s.
								yield return new WaitForSeconds (2f);
								
								iTween.ScaleTo (gameObject, iTween.Hash ("scale", Vector3.zero, "time", 1f, "islocal", true));
						}
				}
		}
		public void hideShuffleObject ()
		{
				gameObject.SetActive (false);
		}

}
