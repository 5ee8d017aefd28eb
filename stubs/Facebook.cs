// Stand-in for the Facebook SDK, a sign-in service (not the SDK): the loader hands its platform's
// IFacebook to the SDK, and the factory finds components on the SDK's own kept object.
using UnityEngine;
using Facebook;

namespace FB
{
	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		public static IFacebook facebook; // what the SDK was handed

		protected abstract IFacebook fb { get; }

		void Start ()
		{
			facebook = fb;
			Destroy(this);
		}
	}
}

namespace Facebook
{
	public interface IFacebook {}

	public class IOSFacebook : MonoBehaviour, IFacebook {}

	public enum IfNotExist { AddNew, ReturnNull }

	public static class FBComponentFactory
	{
		static GameObject sdkObject;

		public static T GetComponent<T> (IfNotExist ifNotExist) where T : MonoBehaviour
		{
			if (!sdkObject)
			{
				sdkObject = new GameObject("FacebookSDK");
				Object.DontDestroyOnLoad(sdkObject);
			}
			T component = sdkObject.GetComponent<T>();
			return component == null && ifNotExist == IfNotExist.AddNew ? sdkObject.AddComponent<T>() : component;
		}
	}
}
