using System;
using System.Collections.Generic;
using System.Reflection;
using System.Collections;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 排序
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class Reverser<T> : IComparer<T>
    {
        /// <summary>
        /// 类型信息
        /// </summary>
        private Type type;

        /// <summary>
        /// 反射信息
        /// </summary>
        private ReverserInfo info;

        /// <summary>
        /// 类型
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="name">字段名</param>
        /// <param name="direction">排序方向</param>
        public Reverser(Type type, string name, ReverserInfo.Direction direction)
        {
            this.type = type;
            this.info.name = name;
            if (direction != ReverserInfo.Direction.Asc)
            {
                this.info.direction = direction;
            }
        }

        /// <summary>
        /// 类型
        /// </summary>
        /// <param name="className">类型的类名</param>
        /// <param name="name">字段名</param>
        /// <param name="direction">排序方向</param>
        public Reverser(string className, string name, ReverserInfo.Direction direction)
        {
            try
            {
                this.type = Type.GetType(className, true);
                this.info.name = name;
                this.info.direction = direction;
            }
            catch (Exception e)
            {
                // The rethrown exception carries only the message of the failed Type.GetType
                // lookup, not its type or stack.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        ///类型参数
        /// </summary>
        /// <param name="t">类型参数</param>
        /// <param name="name">字段名</param>
        /// <param name="direction">排序方向</param>
        public Reverser(T t, string name, ReverserInfo.Direction direction)
        {
            // Uses the runtime type of the sample, so t must not be null.
            this.type = t.GetType();
            this.info.name = name;
            this.info.direction = direction;
        }

        int IComparer<T>.Compare(T t1, T t2)
        {
            // The property is read by reflection on every comparison. If name is not a public
            // instance property of type, InvokeMember throws and the sort fails midway.
            object x = type.InvokeMember(info.name, BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public, null, t1, null);
            object y = type.InvokeMember(info.name, BindingFlags.GetProperty | BindingFlags.Instance | BindingFlags.Public, null, t2, null);
            // Descending order comes from swapping the two property values before comparing. Any
            // direction other than Asc counts as descending.
            if (this.info.direction != ReverserInfo.Direction.Asc)
            {
                Swap(ref x, ref y);
            }
            // CaseInsensitiveComparer ignores case for strings using the current culture. Other
            // values must implement IComparable, and null sorts before any value.
            return new CaseInsensitiveComparer().Compare(x, y);
        }

        /// <summary>
        /// 变量交换
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void Swap(ref object x, ref object y)
        {
            object temp = null;
            temp = x;
            x = y;
            y = temp;
        }
    }
}
