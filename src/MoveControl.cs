/*
 * Lets the user drag a control around with the left mouse button. The constructor stores the
 * control and subscribes three mouse handlers to it. MouseDown records the screen cursor position.
 * Each MouseMove with the left button held draws a black outline, shifts the control by the
 * cursor's movement since the last recorded point, and then records the new point. MouseUp
 * repaints the control, which clears the outline.
 */
using System.Web;
using System.Windows.Forms;
using System.Drawing;

namespace pdf
{
    /// <summary>
    /// 用于移动无边框窗体的类
    /// </summary>
    internal class MoveControl
    {
        /// <summary>
        /// 拖动的控件
        /// </summary>
        private Control currentControl;

        /// <summary>
        /// 鼠标按下时的坐标
        /// </summary>
        private Point pPoint;

        /// <summary>
        /// 鼠标拖动时的坐标
        /// </summary>
        private Point cPoint;


        #region 构造方法

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="ctrl">拖动的控件</param>
        public MoveControl(Control ctrl)
        {
            this.currentControl = ctrl;
            // The handlers stay attached for as long as the control exists, because nothing here
            // unsubscribes them.
            this.AddEvents();
        }

        #endregion
        #region 事件处理
        /// <summary>
        /// 添加事件处理
        /// </summary>
        private void AddEvents()
        {
            this.currentControl.MouseDown += new MouseEventHandler(MouseDown);
            this.currentControl.MouseMove += new MouseEventHandler(MouseMove);
            this.currentControl.MouseUp += new MouseEventHandler(MouseUp);
        }


        /// <summary>
        /// 绘制拖动边框
        /// </summary>
        /// <param name="ctrl">拖动框的窗口 or 控件</param>
        public static void DrawDragBound(Control ctrl)
        {
            ctrl.Refresh();
            // Drawing through CreateGraphics is not kept by the control, so the next Refresh or
            // repaint wipes it out.
            Graphics g = ctrl.CreateGraphics();//直接使用画笔
            int x = ctrl.Width;
            int y = ctrl.Height;//控件的宽高
            // The width and height minus one keep the right and bottom edges inside the drawable
            // area, and repeating the first point closes the rectangle.
            Point[] p ={
                new Point(0,0),
                new Point(x-1,0),
                new Point(x-1,y-1),
                new Point(0,y-1), 
                new Point(0,0) };
            g.DrawLines(Pens.Black, p);//画一个线条封闭的多边行
            g.Dispose();
        }


        /// <summary>
        /// 鼠标按下事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">MouseEventArgs事件参数</param>
        private void MouseDown(object sender, MouseEventArgs e)
        {
            // Screen coordinates are used instead of e.Location, because e.Location is relative to
            // the control and would shift as the control itself moves.
            this.pPoint = Cursor.Position;//拖动的开始点

        }
        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">MouseEventArgs事件参数</param>
        private void MouseMove(object sender, MouseEventArgs e)
        {

            // The cursor is set on every move, even when no button is pressed.
            Cursor.Current = Cursors.SizeAll;//鼠标样式(四方向)
            if (e.Button == MouseButtons.Left)//判断鼠标移动内拖拉
            {
                DrawDragBound(this.currentControl);//绘制
                this.cPoint = Cursor.Position;//拖动到任一处
                // Example: if pPoint is (100,100) and the cursor is now at (105,98), then disX is
                // 5 and disY is -2, so the control moves 5 right and 2 up.
                int disX = this.cPoint.X - this.pPoint.X;
                int disY = this.cPoint.Y - this.pPoint.Y;
                this.currentControl.Location = new Point(this.currentControl.Location.X + disX, this.currentControl.Location.Y + disY);//计算偏移值(重新绘制)
                // Resetting the start point makes the next move add only the new movement, not the
                // total since the mouse was pressed.
                this.pPoint = this.cPoint;
            }

        }
        /// <summary>
        /// 鼠标弹起事件
        /// </summary>
        /// <param name="sender">触发对象</param>
        /// <param name="e">MouseEventArgs事件参数</param>          
        private void MouseUp(object sender, MouseEventArgs e)
        {
            // Repainting removes the outline drawn during the drag.
            this.currentControl.Refresh();
        }
        #endregion

    }
}
