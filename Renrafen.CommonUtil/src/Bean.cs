using System.Drawing;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 名称与值，用作下拉框等的选项
    /// </summary>
    public class Bean
    {
        public Bean()
        {
        }

        public Bean(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// 带图片的选项
    /// </summary>
    public class BeanWithImg : Bean
    {
        public BeanWithImg()
        {
        }

        public BeanWithImg(string name, string value, Image img)
            : base(name, value)
        {
            Img = img;
        }

        public Image Img { get; set; }
    }
}
