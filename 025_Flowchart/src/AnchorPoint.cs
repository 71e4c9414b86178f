/*
 * Holds one anchor's GUID, visibility flag and rectangle, and derives its edges and center from
 * that rectangle. The Center, Right and Bottom members assume an 8-pixel-square anchor whatever
 * Width and Height really are. Only Left and Top clamp negative values to 0; the other setters and
 * the constructors store values as given.
 */
using System;
using System.Drawing;

namespace Flowchart
{
    /// <summary>
    /// アンカーポイント
    /// </summary>
    public class AnchorPoint
    {
        /// <summary>Trueならアンカーを表示する</summary>
        private bool _checked = false;
        /// <summary>Trueならアンカーを表示する</summary>
        public bool Checked
        {
            get { return _checked; }
            set { _checked = value; }
        }
        /// <summary>GUIDを取得と設定をします。</summary>
        private Guid guid;
        /// <summary>GUIDを取得と設定をします。</summary>
        public Guid Guid
        {
            get { return guid; }
            set { guid = value; }
        }
        /// <summary>コントロール上の位置を取得と設定をします。</summary>
        private Rectangle clientRectangle;
        /// <summary>コントロール上の位置を取得と設定をします。</summary>
        public Rectangle ClientRectangle
        {
            get
            {
                return clientRectangle;
            }
            set
            {
                clientRectangle = value;
            }
        }
        /// <summary>座標を取得と設定をします。</summary>
        public Point Center
        {
            // The center is a fixed 4 pixels in from the top-left, so a rectangle at (10,20) gives
            // (14,24) whether it is 8x8 or 20x20.
            get { return new Point( clientRectangle.Left + 4, clientRectangle.Y + 4); }
            set
            {
                // Only the position moves and the size stays; setting Center to (14,24) gives X=10
                // and Y=20.
                clientRectangle.X = value.X - 4;
                clientRectangle.Y = value.Y - 4;
            }
        }
        /// <summary>座標を取得します。</summary>
        public Point Location
        {
            get { return new Point(clientRectangle.Left, clientRectangle.Top); }

        }
        /// <summary>座標を取得と設定をします。</summary>
        public int Left
        {
            get
            {
                return clientRectangle.X;
            }
            set
            {
                // Negative values become 0, so Left = -5 gives X = 0.
                if (value < 0)
                {
                    value = 0;
                }
                clientRectangle.X = value;
            }
        }
        /// <summary>座標を取得と設定をします。</summary>
        public int Top
        {
            get { return clientRectangle.Y; }
            set {

                if (value<0)
                {
                    value = 0;
                }
                clientRectangle.Y = value;
            }
        }
        /// <summary>座標を取得と設定をします。</summary>
        public int Right
        {
            get { return clientRectangle.Right; }
            // Right = 30 sets X = 22 but leaves Width alone, so reading Right afterwards gives 22
            // + Width, which is 30 only for width 8; there is no clamping here, unlike Left.
            set { clientRectangle.X = value-8; }
        }
        /// <summary>座標を取得と設定をします。</summary>
        public int Bottom
        {
            get { return clientRectangle.Bottom; }
            // Works like Right on Y: Bottom = 30 sets Y = 22, and no clamping is applied.
            set { clientRectangle.Y = value-8; }
        }
        /// <summary>サイズを取得します。</summary>
        public int Width
        {
            get { return clientRectangle.Width; }
        }
        /// <summary>サイズを取得します。</summary>
        public int Height
        {
            get { return clientRectangle.Height; }
        }

        /// <summary>
        /// アンカーポイントを初期化します。
        /// </summary>
        public AnchorPoint()
        {
        }
        /// <summary>
        /// アンカーポイントを初期化します。
        /// </summary>
        public AnchorPoint(Guid guid)
        {
            this.guid = guid;
        }
        /// <summary>
        /// アンカーポイントを初期化します。
        /// </summary>
        public AnchorPoint(Guid guid,Rectangle rect)
        {
            this.guid = guid;
            this.clientRectangle = rect;
        }
    }
}
