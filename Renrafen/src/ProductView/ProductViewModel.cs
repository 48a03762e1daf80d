using System;
using System.Collections.Generic;
using System.Drawing;
using Renrafen.ToolBox.Tool;

namespace ProductView
{
	internal class ProductViewModel : Renrafen.ToolBox.Common.ViewEntityBase
	{
		private string productTitle;

		private string name;

		private Renrafen.ToolBox.DbEntity.Tool_productsInfo productInfo;

		private int count;

		private Image mainImage;

		private IList<Image> detailImages;

		private IList<Image> thumbnails;

		private DateTime updatedAt;

		public string GetProductTitle()
		{
			return productTitle;
		}

		public void SetProductTitle(string value)
		{
			productTitle = value;
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public Renrafen.ToolBox.DbEntity.Tool_productsInfo GetProductInfo()
		{
			return productInfo;
		}

		public void SetProductInfo(Renrafen.ToolBox.DbEntity.Tool_productsInfo value)
		{
			productInfo = value;
		}

		public int GetCount()
		{
			return count;
		}

		public void SetCount(int value)
		{
			count = value;
		}

		public Image GetMainImage()
		{
			return mainImage;
		}

		public void SetMainImage(Image value)
		{
			mainImage = value;
		}

		public IList<Image> GetDetailImages()
		{
			return detailImages;
		}

		public void SetDetailImages(IList<Image> value)
		{
			detailImages = value;
		}

		public IList<Image> GetThumbnails()
		{
			return thumbnails;
		}

		public void SetThumbnails(IList<Image> value)
		{
			thumbnails = value;
		}

		public DateTime GetUpdatedAt()
		{
			return updatedAt;
		}

		public void SetUpdatedAt(DateTime value)
		{
			updatedAt = value;
		}
	}
}
