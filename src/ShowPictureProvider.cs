using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElteRen
{
	[ToolboxBitmap(typeof(ShowPictureProvider)), ProvideProperty("ShowPictureNumber", typeof(IComponent))]
	public class ShowPictureProvider : Component, IExtenderProvider
	{	//目的：一个komponent为不同的输入框（<>textobxt)指定一个图片的id,然后控件获得焦点的时候通过事件传递id,然后再把id传给这个控件显示
        //页面所要显示的接受这个事件并显示相应的图片

		//定义转播的委托
        public delegate void ShowPictureEventHandler(object sender,EventArgs e);
		public event ShowPictureEventHandler ShowPicture;

		#region 设计器生成的代码
		private System.ComponentModel.IContainer components;
		public ShowPictureProvider(System.ComponentModel.IContainer Container):this()
		{
			// Adding the provider to the form's container ties its disposal to the form's.
			Container.Add(this);
		}

		public ShowPictureProvider()
		{
			//该调用是设计器所必需的。
			InitializeComponent();
		}

		//Component 重写 Dispose，以清理组件列表。
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region 组件设计器生成的代码
		//设计器支持所需的方法 - 不要使用代码编辑器修改
		//此方法的内容。
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		#endregion
        //需要ProvideProperty方法，代码内部的Hastable类是用来存储特定控件所指向的图片编号
		private Hashtable pictureNumbers=new Hashtable ();

		//Must return true if this object implements the extender provided property(s) for this object. Return false otherwise 
        //必须返回真,如果这个object已经执行了相应的代理属性
		public bool CanExtend( object extendee )
		{
			// Only these five control types get the ShowPictureNumber property in the designer;
			// any other control is refused.
			return (extendee is System.Windows.Forms.TextBox) 
				   || (extendee is System.Windows.Forms.RadioButton) 
				   || (extendee is System.Windows.Forms.CheckBox) 
				   || (extendee is System.Windows.Forms.PictureBox) 
				   || (extendee is System.Windows.Forms.ComboBox);
		}

		//Given a TextBox, ReturnPicture nubmer 
        //获得图片编号，如果没有图片编号，则返回一个空字符串
		[DefaultValue("")]
		public string GetShowPictureNumber(object target)
		{
			// A control that was never given a number looks up null, and Convert.ToString turns
			// that into an empty string, so the caller always gets a string back.
			string tmp=Convert.ToString(this.pictureNumbers[target]);
            if (tmp==null ) 
                tmp=string.Empty; 
            return tmp;
		}

		//Set the picture number; the first time, hook the control so that it raises ShowPicture
		//设置图片编号，第一次设置时为控件挂上事件：PictureBox 用 Click，其他控件用 Enter
		public void SetShowPictureNumber(object target, string value)
		{
			if (!this.pictureNumbers.ContainsKey(target))
			{
				if (target is System.Windows.Forms.PictureBox)
					((Control) target).Click += new EventHandler(this.OnPictureBoxClick);
				else
					((Control) target).Enter += new EventHandler(this.OnControlEnter);
			}
			this.pictureNumbers[target]=value;
		}

		//Call back method, when an Enter Control have recieve the focus, then send the Event Message to registoration event.
        //此事件处理程序负责在控件获得焦点时触发通知含有 PictureBox 的窗体
        //在所有活动控件，窗体，或窗体的父的ActiveControl和BindingContext属性被更新后发生
		private void OnControlEnter(object sender,System.EventArgs e)
		{
			// The event has no handlers until the form subscribes, so it is only raised when at
			// least one is attached.
			if (ShowPicture != null)
				ShowPicture(sender,e);
		}
		
		//Update the picture when a PictureBox get clicked 
        //图片被点击，获得焦点，更新图片请求
		private void OnPictureBoxClick(object sender,System.EventArgs e)
		{
			// The control is focused before the event is raised, so a click on a picture has the
			// same effect as entering the control.
			((Control) sender).Focus();
			if (ShowPicture != null)
				ShowPicture(sender,e);
		}
    }
}
