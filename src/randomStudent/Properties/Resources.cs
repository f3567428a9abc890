namespace randomStudent.Properties {
    
    
    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("randomStudent.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Drawing.Bitmap _default {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_default")));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn")));
            }
        }
        
        internal static global::System.Drawing.Bitmap btn1 {
            get {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("btn1")));
            }
        }
    }
}
