/*
 * UI object whose Alpha is that of its linked gtImage; Awake starts the image and canvas, then
 * leaves the image fully transparent and inactive.
 */
namespace pellaNo.UI
{
    public class gtTransitionObject : gtUIObject
    {
		public gtImage image;
		public gtCanvas canvas;
		
        public override float Alpha
        {
            get
            {
				if (image)
				{
					return image.Alpha;
				}
				return base.Alpha;
            }
            set
            {
                if(image != null)
                {
					image.Alpha = value;
                }
            }
        }
		
		public void Awake()
		{
			if(image)
			{
				image.Start();
				image.Alpha = 0.0f;
				image.gameObject.SetActive(false);
			}

			if (canvas)
			{
				canvas.Start();
			}
		}
    }
}
