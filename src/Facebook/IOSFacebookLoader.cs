/*
 * Gives the base loader its iOS Facebook implementation, which it gets as a component from
 * FBComponentFactory.
 */
using UnityEngine;
using FB;

namespace Facebook
{
    /**
        This is the loader for IOS. 
    */
    public class IOSFacebookLoader : CompiledFacebookLoader
    {
        public IOSFacebookLoader(): base()
        {
        }

        /// <summary>
        /// Each read calls the factory again; the result is not cached here.
        /// </summary>
        override protected IFacebook fb
        {
            get {
                return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew);
            }
        }
    }
}
