/*
 * Shows a work group as a tree with one root node and one child per row of the "Users" table,
 * which is loaded from Data.XmlData when the form loads. From the tree and the text box the user
 * can add and delete members, send chat text to the whole group, and send a file or the current
 * project to one selected member through Net.NetClient. Server replies come in through the public
 * Res* and SetPrgWork methods, which hop onto the UI thread with Invoke before they touch any
 * control. m_dtUsers is the shared state: the tree children are built from its rows in the same
 * order, and ResUsers relies on that order to match rows to nodes. Closing the window only hides
 * it, so the instance and its chat history stay alive.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Diagnostics;

namespace ElmeLix.GUI
{
	/// <summary>
	/// Summary description for FrmGroup.
	/// </summary>
	public class FrmGroup : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Button btnSendProj;
		private System.Windows.Forms.ListBox lbxChat;
		private System.Windows.Forms.TextBox txtSend;
		private System.Windows.Forms.Button btnSend;
		private System.Windows.Forms.Button btnSendFile;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Button btnHide;
		public System.Windows.Forms.ProgressBar prgWork;
		private System.Windows.Forms.Button btnAddUser;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TreeView tvUsers;
		private System.Windows.Forms.Button btnRefresh;
		/// <summary>
		/// Must be a FrmMain, because btnRefresh_Click casts it to that type to reach its network
		/// status label.
		/// </summary>
		private System.Windows.Forms.Form m_parent;
		/// <summary>
		/// This is null until FrmGroup_Load runs, so InitUsers, RefreshUsers, the Get*Users methods
		/// and ResUsers may only be called after Load.
		/// </summary>
		private System.Data.DataTable m_dtUsers;
		/// <summary>
		/// Holds the ^-terminated ID list as it stood at load time. Later adds and deletes do not
		/// update it.
		/// </summary>
		private string m_strUsersAll;
		/// <summary>
		/// LbxItem structure
		/// </summary>
		struct LbxItem
		{
			public string strMsg;
			public string sFilePath;

			/// <summary>
			/// LbxItem의 생성자
			/// </summary>
			/// <param name="msg">메시지</param>
			public LbxItem(string msg, string filePath)
			{
				strMsg = msg;
				sFilePath = filePath;
			}
		}

		/// <summary>
		/// enNodePos enum
		/// </summary>
		enum enNodePos
		{
			/// <summary>
			/// These values serve both as the tree depth returned by GetNodePos and as image
			/// indexes: 0 is the group icon and 1 is the online-user icon. Index 2, the default
			/// user icon, has no member here.
			/// </summary>
			NodeGroup = 0, // 그룹
			NodeUsers,     // 사용자
		}		

		private const string m_strGroup    = "작업그룹"     ;		
		private System.Windows.Forms.ContextMenu m_ctxmGroup;		
		private System.Windows.Forms.MenuItem m_miAddUser;
		private System.Windows.Forms.MenuItem m_miDel;
		private System.Windows.Forms.MenuItem m_miSendProj;
		private System.Windows.Forms.MenuItem m_miSendFile;
		
		private const string m_strMIAddUser  = "친구추가";		
		private const string m_strMIDel      = "삭제"    ;
		private const string m_strMISendProj = "프로젝트 보내기";
		private const string m_strMISendFile = "파일 보내기"    ;

		#region Constructorndestructor

		/// <summary>
		/// FrmGroup의 생성자
		/// </summary>
		/// <param name="Parent">부모 폼</param>
		private FrmGroup(Form Parent)
		{
			// Stored before InitializeComponent and used only later, for the cast in
			// btnRefresh_Click.
			m_parent = Parent;
			
			// 화면 아이템 초기화
			InitializeComponent();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// imageList1 was created with this container, so disposing components also releases
			// the image list.
			if( disposing ) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmGroup));
			this.btnSendProj = new System.Windows.Forms.Button();
			this.lbxChat = new System.Windows.Forms.ListBox();
			this.txtSend = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.btnSendFile = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.prgWork = new System.Windows.Forms.ProgressBar();
			this.btnAddUser = new System.Windows.Forms.Button();
			this.btnHide = new System.Windows.Forms.Button();
			this.btnDel = new System.Windows.Forms.Button();
			this.tvUsers = new System.Windows.Forms.TreeView();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSendProj
			// 
			this.btnSendProj.BackColor = System.Drawing.Color.Sienna;
			this.btnSendProj.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSendProj.ForeColor = System.Drawing.Color.White;
			this.btnSendProj.Location = new System.Drawing.Point(156, 264);
			this.btnSendProj.Name = "btnSendProj";
			this.btnSendProj.Size = new System.Drawing.Size(97, 23);
			this.btnSendProj.TabIndex = 4;
			this.btnSendProj.Text = "프로젝트 전송";
			this.btnSendProj.UseVisualStyleBackColor = false;
			this.btnSendProj.Click += new System.EventHandler(this.btnSendProj_Click);
			// 
			// lbxChat
			// 
			this.lbxChat.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbxChat.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbxChat.FormattingEnabled = true;
			this.lbxChat.HorizontalScrollbar = true;
			this.lbxChat.ItemHeight = 12;
			this.lbxChat.Location = new System.Drawing.Point(157, 9);
			this.lbxChat.Name = "lbxChat";
			this.lbxChat.Size = new System.Drawing.Size(314, 220);
			this.lbxChat.TabIndex = 5;
			this.lbxChat.SelectedIndexChanged += new System.EventHandler(this.lbxChat_SelectedIndexChanged);
			// 
			// txtSend
			// 
			this.txtSend.BackColor = System.Drawing.Color.LightYellow;
			this.txtSend.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSend.ForeColor = System.Drawing.SystemColors.ControlText;
			this.txtSend.Location = new System.Drawing.Point(157, 237);
			this.txtSend.Name = "txtSend";
			this.txtSend.Size = new System.Drawing.Size(261, 21);
			this.txtSend.TabIndex = 6;
			this.txtSend.Text = "메세지를 입력하세요";
			this.txtSend.Enter += new System.EventHandler(this.txtMsg_Enter);
			this.txtSend.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMsg_KeyPress);
			// 
			// btnSend
			// 
			this.btnSend.BackColor = System.Drawing.Color.Chocolate;
			this.btnSend.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSend.ForeColor = System.Drawing.Color.White;
			this.btnSend.Location = new System.Drawing.Point(422, 236);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(49, 23);
			this.btnSend.TabIndex = 7;
			this.btnSend.Text = "전송";
			this.btnSend.UseVisualStyleBackColor = false;
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// btnSendFile
			// 
			this.btnSendFile.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnSendFile.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnSendFile.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSendFile.Location = new System.Drawing.Point(256, 264);
			this.btnSendFile.Name = "btnSendFile";
			this.btnSendFile.Size = new System.Drawing.Size(86, 23);
			this.btnSendFile.TabIndex = 8;
			this.btnSendFile.Text = "파일전송";
			this.btnSendFile.UseVisualStyleBackColor = false;
			this.btnSendFile.Click += new System.EventHandler(this.btnSendFile_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "ico_group.gif");
			this.imageList1.Images.SetKeyName(1, "ico_user.gif");
			this.imageList1.Images.SetKeyName(2, "ico_userg.gif");
			// 
			// prgWork
			// 
			this.prgWork.Location = new System.Drawing.Point(351, 269);
			this.prgWork.Name = "prgWork";
			this.prgWork.Size = new System.Drawing.Size(120, 14);
			this.prgWork.TabIndex = 10;
			this.prgWork.Value = 100;
			// 
			// btnAddUser
			// 
			this.btnAddUser.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAddUser.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAddUser.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnAddUser.Image = global::ElmeLix.Properties.Resources.sico_add;
			this.btnAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddUser.Location = new System.Drawing.Point(8, 236);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(46, 23);
			this.btnAddUser.TabIndex = 2;
			this.btnAddUser.Text = "추가";
			this.btnAddUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAddUser.UseVisualStyleBackColor = false;
			this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
			// 
			// btnHide
			// 
			this.btnHide.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnHide.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnHide.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnHide.Image = global::ElmeLix.Properties.Resources.arrow_down;
			this.btnHide.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnHide.Location = new System.Drawing.Point(8, 264);
			this.btnHide.Name = "btnHide";
			this.btnHide.Size = new System.Drawing.Size(143, 23);
			this.btnHide.TabIndex = 9;
			this.btnHide.Text = "그룹창 숨김";
			this.btnHide.UseVisualStyleBackColor = false;
			this.btnHide.Click += new System.EventHandler(this.btnHide_Click);
			// 
			// btnDel
			// 
			this.btnDel.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnDel.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnDel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnDel.Image = global::ElmeLix.Properties.Resources.sico_delete;
			this.btnDel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDel.Location = new System.Drawing.Point(57, 236);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(46, 23);
			this.btnDel.TabIndex = 3;
			this.btnDel.Text = "삭제";
			this.btnDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDel.UseVisualStyleBackColor = false;
			this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// tvUsers
			// 
			this.tvUsers.HideSelection = false;
			this.tvUsers.Indent = 14;
			this.tvUsers.Location = new System.Drawing.Point(9, 9);
			this.tvUsers.Name = "tvUsers";
			this.tvUsers.Size = new System.Drawing.Size(142, 220);
			this.tvUsers.TabIndex = 11;
			this.tvUsers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvUsers_MouseDown);
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnRefresh.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnRefresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnRefresh.Location = new System.Drawing.Point(105, 236);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(46, 23);
			this.btnRefresh.TabIndex = 12;
			this.btnRefresh.Text = "갱신";
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// FrmGroup
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(480, 298);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.tvUsers);
			this.Controls.Add(this.prgWork);
			this.Controls.Add(this.btnHide);
			this.Controls.Add(this.btnSendFile);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.txtSend);
			this.Controls.Add(this.lbxChat);
			this.Controls.Add(this.btnSendProj);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.btnAddUser);
			this.Font = new System.Drawing.Font("Gulim", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(129)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmGroup";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "작업 그룹";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGroup_FormClosing);
			this.Load += new System.EventHandler(this.FrmGroup_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Property

		/// <summary>
		/// DtUsers property
		/// </summary>
		public DataTable DtUsers
		{
			// Returns the live table, not a copy, so a caller's changes to it are seen by
			// RefreshUsers, GetAllUsers and ResUsers.
			get{ return m_dtUsers; }
		}

		#endregion

		#region EventHandler

		/// <summary>
		/// FrmGroup load 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>		
		private void FrmGroup_Load(object sender, System.EventArgs e)
		{
			// 작업그룹 리스트 로드
			m_dtUsers = Data.XmlData.Instance.ExecuteQueryTable("Users");			

			// 작업그룹 초기화
			InitUsers();			
			// Runs after InitUsers, so the snapshot and the tree reflect the same rows.
			m_strUsersAll = GetAllUsers();
		}		

		#endregion

		#region Methods

		// 작업그룹을 초기화 한다.
		/// <summary>
		/// 작업그룹을 초기화 한다.
		/// </summary>
		public void InitUsers()
		{
			// Right click menu
			m_ctxmGroup = new ContextMenu();
			m_miAddUser = new MenuItem(m_strMIAddUser);
			// Index sets each item's position in the menu: add, delete, send project, send file.
			m_miAddUser.Index = 0;
			m_miDel     = new MenuItem(m_strMIDel     );
			m_miDel.Index = 1;
			m_miSendProj  = new MenuItem(m_strMISendProj);
			m_miSendProj.Index = 2;
			m_miSendFile = new MenuItem(m_strMISendFile);
			m_miSendFile.Index = 3;

			m_ctxmGroup.MenuItems.AddRange(new MenuItem[] { m_miAddUser, m_miDel, m_miSendProj, m_miSendFile });

			// 이벤트 핸들러 추가
			m_ctxmGroup.Popup  += new EventHandler(OnCtxmGroupPoup );
			// OnCtxmGroupPoup toggles these four items by node depth each time the menu opens.
			m_miAddUser.Click  += new EventHandler(OnMiAddUserClick);
			m_miDel.Click      += new EventHandler(OnMiDelClick    );
			m_miSendProj.Click += new EventHandler(OnMiSendProjClick);
			m_miSendFile.Click += new EventHandler(OnMiSendFileClick);

			tvUsers.ContextMenu = m_ctxmGroup;
			
			// The image list has to be attached before nodes with image indexes are added, or they
			// show no icons.
			tvUsers.ImageList = imageList1;
			// BeginUpdate stops the tree from redrawing until EndUpdate, so the nodes appear in
			// one repaint.
			tvUsers.BeginUpdate();

			// Node 생성			
			TreeNode RootNode = new TreeNode(m_strGroup, (int)enNodePos.NodeGroup, (int)enNodePos.NodeGroup);
			// Nothing is cleared first. Calling InitUsers a second time would add a second root
			// and attach every menu handler again, so RefreshUsers is the rebuild path.
			tvUsers.Nodes.Add(RootNode);
			
			TreeNode tnUserNode ;
			foreach(DataRow dr in m_dtUsers.Rows)
			{
				// Column 0 supplies the label, and every user starts on image 2. Only ResUsers
				// switches a user to the online icon.
				tnUserNode = new TreeNode(dr[0].ToString(), 2, 2);
				RootNode.Nodes.Add(tnUserNode);
			}

			tvUsers.ExpandAll();
			tvUsers.EndUpdate();			

		}

		// 작업그룹을 갱신한다.
		/// <summary>
		/// 작업그룹을 갱신한다.
		/// </summary>
		public void RefreshUsers()
		{
			// A rebuild resets every user to image 2, so the online status from the last ResUsers
			// is lost until the next reply.
			tvUsers.Nodes.Clear();
			tvUsers.BeginUpdate();

			// Node 생성			
			TreeNode RootNode = new TreeNode(m_strGroup, (int)enNodePos.NodeGroup, (int)enNodePos.NodeGroup);
			tvUsers.Nodes.Add(RootNode);
			
			TreeNode tnUserNode ;
			foreach(DataRow dr in m_dtUsers.Rows)
			{
				tnUserNode = new TreeNode(dr[0].ToString(), 2, 2);
				RootNode.Nodes.Add(tnUserNode);
			}

			tvUsers.ExpandAll();
			tvUsers.EndUpdate();
	
		}

		/// <summary>
		/// 전체사용자를 구한다.
		/// </summary>
		/// <returns>전체사용자 목록</returns>
		private string GetAllUsers()
		{
			// Puts ^ after every ID: rows kim and lee give "kim^lee^", and an empty table gives
			// "".
			StringBuilder strbUsers = new StringBuilder();
			foreach(DataRow dr in m_dtUsers.Rows)
			{
				strbUsers.Append(dr["UserID"].ToString());
				strbUsers.Append("^");
			}

			return strbUsers.ToString();
		}

		/// <summary>
		/// Online 사용자를 구한다.
		/// </summary>
		/// <returns>Online 사용자 목록</returns>
		private string GetOnlineUsers()
		{
			StringBuilder strbUsers = new StringBuilder();
			foreach(DataRow dr in m_dtUsers.Rows)
			{
				// Convert.ToBoolean throws InvalidCastException on a DBNull value, so every row
				// needs a value in IsConn.
				if(Convert.ToBoolean(dr["IsConn"]))
				{
					strbUsers.Append(dr["UserID"].ToString());
					strbUsers.Append("^");
				}
			}

			return strbUsers.ToString();
		}

		/// <summary>
		/// TreeNode의 깊이를 구한다.
		/// </summary>
		/// <param name="tnSel">TreeNode</param>
		/// <returns>traeNode의 깊이</returns>
		private int GetNodePos(TreeNode tnSel)
		{
			// FullPath joins the labels with PathSeparator. The root gives one part (depth 0), and
			// a user such as "작업그룹\kim" gives two parts (depth 1). An ID that contains the
			// separator would come out deeper and match neither enNodePos value.
			string[] arrTree = tnSel.FullPath.Split(tvUsers.PathSeparator[0]);
			
			return arrTree.Length - 1;
		}

		/// <summary>
		/// 메시지를 전송
		/// </summary>
		private void SendMsg()
		{									
			// Blank or whitespace-only input is dropped without clearing the box.
			if(txtSend.Text.Trim().Equals(string.Empty))
			{
				return;
			}
						
			if(!Net.NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.", "확인");
				return;
			}

			string strUsers = GetAllUsers();
			// Recipients come from the current table, so users added or deleted after load are
			// reflected. The message has the form header#kim^lee^&text.
			string strSend = (int)Net.Header.CLIENT_OTHER_MSG + "#" + strUsers + "&" + txtSend.Text.Trim();

			Net.NetClient.Instance.Write(strSend);

			// The box is cleared only after Write has been called, so text stays in place when the
			// method returns early.
			txtSend.Clear();
		}

		/// <summary>
		/// 파일 전송
		/// </summary>
		private void SendProj()
		{
			if(!Net.NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.", "확인");
				return;
			}

			if(tvUsers.SelectedNode == null)
			{
				MessageBox.Show("상대를 먼저 선택 해 주세요");
				return;
			}

			// Only depth 1, a user node, is a valid target. The root falls to the message branch.
			int pos = GetNodePos(tvUsers.SelectedNode);
			if(pos == (int)enNodePos.NodeUsers)
			{
				// The full local path is stored on the client, but the request carries only the
				// file name, in the form header#lee&name#.
				Net.NetClient.Instance.SendProjName = Common.Constant.DataSource;
				string strMsg = (int)Net.Header.CLIENT_SENDPROJ_REQ 
					+ "#" + tvUsers.SelectedNode.Text 
					+ "&" + Apps.Utility.GetFileNameFromPath(Common.Constant.DataSource) + "#";

				Net.NetClient.Instance.Write(strMsg);					
			}
			else
			{
				MessageBox.Show("삭제할 친구를 선택해주세요");
				return;
			}
		}
		
		/// <summary>
		/// 선택된 파일을 전송
		/// </summary>
		private void SendFile()
		{
			if(!Net.NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.", "확인");
				return;
			}

			if(tvUsers.SelectedNode == null)
			{
				MessageBox.Show("상대를 먼저 선택 해 주세요");
				return;
			}

			int pos = GetNodePos(tvUsers.SelectedNode);
			if(pos == (int)enNodePos.NodeUsers)
			{
				OpenFileDialog opFile = new OpenFileDialog();

				// Cancelling the dialog sends nothing and leaves SendFileName unchanged.
				if(opFile.ShowDialog() == DialogResult.OK)
				{					
					// As in SendProj, the full path stays on the client and only the bare file
					// name goes into the request.
					Net.NetClient.Instance.SendFileName = opFile.FileName;
					string strMsg = (int)Net.Header.CLIENT_SENDFILE_REQ 
								  + "#" + tvUsers.SelectedNode.Text
									  + "&" + Apps.Utility.GetFileNameFromPath(opFile.FileName) + "#";

					Net.NetClient.Instance.Write(strMsg);					
				}
			}
			else
			{
				MessageBox.Show("삭제할 친구를 선택해주세요");
			}
		}

		/// <summary>
		/// 작업그룹에 친구 추가
		/// </summary>
		private void AddUser()
		{
			// 최대 20명까지

			if(m_dtUsers.Rows.Count > 20)
			{
				// The check runs on the current row count, so a table that already has 21 or more
				// rows is refused before the dialog opens.
				MessageBox.Show("작업그룹에 20명이상은 추가 하실 수 없습니다.");
				return;
			}

			// ShowDialog is modal, so this call blocks until FrmAddUser closes. This method does
			// not redraw the tree afterwards.
			FrmAddUser frmAddUser = new FrmAddUser(this);
			frmAddUser.ShowDialog();
		}

		/// <summary>
		/// 작업그룹과 친구 삭제
		/// </summary>
		private void DeleteUser()
		{
			if(tvUsers.SelectedNode == null)
			{
				MessageBox.Show("상대를 먼저 선택 해 주세요");
				return;
			}

			int pos = GetNodePos(tvUsers.SelectedNode);
			if(pos == (int)enNodePos.NodeUsers)
			{
				// User 목록 테이블에서 삭제
				DataRow[] drsUser = m_dtUsers.Select("UserID='" + tvUsers.SelectedNode.Text.Replace("'", "''") + "'");
				if(drsUser.Length > 0)
				{
					drsUser[0].Delete();
					// The deletion is written to the XML store straight away, not when the form
					// closes.
					Data.XmlData.Instance.SaveData("Users");
				}	
			}
			else
			{
				MessageBox.Show("삭제할 친구를 선택해주세요");
				return;
			}
			// Reached only after a user node was handled, because both error branches return
			// first.
			RefreshUsers();
		}

		#endregion

		#region WinMsg Handlers

		#region KeyPress 
		///<summary>
		/// txtMsg KeyPress 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void txtMsg_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter arrives as a carriage-return char. Setting Handled stops the TextBox from
			// processing the key after the message is sent.
			if(e.KeyChar == (char)Keys.Enter)
			{
				SendMsg();
				e.Handled = true;
			}
		}

		#endregion

		#region Click

		/// <summary>
		/// btnAddUser Click 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void btnAddUser_Click(object sender, System.EventArgs e)
		{
			AddUser();
		}

		/// <summary>
		/// btnDel Click 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			DeleteUser();
		}

		/// <summary>
		/// btnSendProj Click 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void btnSendProj_Click(object sender, System.EventArgs e)
		{
			SendProj();
		}

		/// <summary>
		/// btnSendFile Click 이벤트
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnSendFile_Click(object sender, System.EventArgs e)
		{		
			SendFile();
		}

		/// <summary>
		/// btnSend Click 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void btnSend_Click(object sender, System.EventArgs e)
		{	
			SendMsg();			
		}	

		#endregion

		#region Enter
		/// <summary>
		/// txtSend 에 포커스가 오면 입력된 내용을 지운다.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtMsg_Enter(object sender, System.EventArgs e)
		{
			// Clears the box on every focus, so any draft typed earlier is lost when focus leaves
			// and comes back, along with the initial prompt text.
			txtSend.Text = "";			
		}

		#endregion

		#region SelectIndexChanged
		
		/// <summary>
		/// lbxChat의 선택된 아이템이 변경시 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void lbxChat_SelectedIndexChanged(object sender, System.EventArgs e)
		{	
			if(lbxChat.SelectedItem == null)
				return;

			string strMsg = lbxChat.SelectedItem.ToString();
			// The file name is the text after the last backslash, and the extension is up to three
			// chars after the last dot. For "[kim]C:\x\a.mdb" that gives "a.mdb" and "mdb". A line
			// with no backslash or no dot returns here.
			int startPos  = strMsg.LastIndexOf("\\") + 1;
			int extPos    = strMsg.LastIndexOf(".") + 1;
			if(startPos < 1 || extPos < 1)
				return;

			string fileName = strMsg.Substring(startPos);
			string ext      = strMsg.Substring(extPos, Math.Min(3, strMsg.Length - extPos));
			// Extensions shorter than three chars, such as "cs", end the handler. The "mdb"
			// comparison is case-sensitive.
			if(ext.Length != 3)
				return;
			
			string fullPath = Common.Constant.AppPath + "\\Temp\\" + fileName;
			if("mdb" == ext)
			{
				if(!File.Exists(fullPath))
				{
					MessageBox.Show("파일이 존재하지 않습니다.");				
					return;
				}
			}
			else
			{
				// Any other three-char extension opens the Temp folder through the shell rather
				// than the file itself.
				Process.Start(Common.Constant.AppPath + "\\Temp");
			}
		}


		#endregion

		/// <summary>
		/// btnRefresh Click 이벤트 처리
		/// </summary>
		/// <param name="sender">이벤트 발생자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void btnRefresh_Click(object sender, System.EventArgs e)
		{						
			if(!Net.NetClient.Instance.IsConnected)
			{
				MessageBox.Show("서버와 연결중이 아닙니다.", "확인");
				return;
			}
			((FrmMain)m_parent).tslblNetwork.ForeColor = Color.Red;
			// Asks about every group member in the form header#kim^lee^#.
			string strSend = (int)Net.Header.CLIENT_CONNINFO_REQ + "#" + GetAllUsers() + "#";

			Net.NetClient.Instance.Write(strSend);
		}

		/// <summary>
		/// btnHide Click 이벤트 처리
		/// 
		/// </summary>
		/// <param name="sender">이벤트 발새자</param>
		/// <param name="e">이벤트 발생 인수</param>
		private void btnHide_Click(object sender, System.EventArgs e)
		{
			// 폼을 숨긴다.
			this.Hide();
		}

		#endregion

		#region Res Msg

		/// <summary>
		/// 서버에서 Online 사용자를 수신 받을 핸들러 정의
		/// </summary>
		/// <param name="strUsers"></param>
		public delegate void ResUsersHandler(string strUsers);		

		/// <summary>
		/// 대화 메시지 핸들러 정의
		/// </summary>
		/// <param name="sUserID">사용자 ID</param>
		/// <param name="strMsg">메시지</param>
		public delegate void ResChatMsgHandler(string sUserID, string strMsg);

		/// <summary>
		/// 시스템 메시지를 리스트 박스에 추가하는 핸들러 정의
		/// </summary>
		/// <param name="strSysMsg">시스템메시지</param>
		public delegate void ResSysMsgHandler(string strSysMsg);

		/// <summary>
		/// 진행상태바 갱신 핸들러 정의
		/// </summary>
		/// <param name="nCur"></param>
		public delegate void SetPrgWorkHandler(int nCur);

		/// <summary>
		/// 서버에서 Online 사용자 수신
		/// </summary>
		/// <param name="strUsers"></param>
		public void ResUsers(string strUsers)
		{
			if(InvokeRequired)
			{
				// Invoke blocks the calling network thread until the UI thread has run this method
				// again with the same argument.
				Invoke(new ResUsersHandler(ResUsers), new object[]{strUsers});

				return;
			}

			// The trailing ^ leaves an empty last element, which can only match a row whose column
			// 0 is empty.
			string[] arrUsers = strUsers.Split('^');			

			string strUser = "";
			bool isFind = false;
			// Compares each row against every received ID without breaking early, so the cost is
			// rows times IDs. Duplicate IDs in the list have no extra effect.
			for(int i = 0; i < m_dtUsers.Rows.Count; i++)
			{
				strUser = m_dtUsers.Rows[i][0].ToString();
				isFind = false;
				for(int j = 0; j < arrUsers.Length; j++)
				{
					if(strUser == arrUsers[j])
					{
						isFind = true;
					}
				}

				if(isFind)
				{
					// Child i of the root is assumed to be row i of m_dtUsers; this holds only
					// while the tree is built from the same rows in the same order by InitUsers or
					// RefreshUsers. Image index 1 happens to equal enNodePos.NodeUsers and marks a
					// user as online; users not in the list are set back to image 2.
					tvUsers.Nodes[0].Nodes[i].ImageIndex = (int)enNodePos.NodeUsers;
					tvUsers.Nodes[0].Nodes[i].SelectedImageIndex = (int)enNodePos.NodeUsers;
				}
				else
				{
					tvUsers.Nodes[0].Nodes[i].ImageIndex = 2;
					tvUsers.Nodes[0].Nodes[i].SelectedImageIndex = 2;
				}
			}
		}

		/// <summary>
		/// 서버에서 대화메시지 수신
		/// </summary>
		/// <param name="sUserID">사용자ID</param>
		/// <param name="strMsg">메시지</param>
		public void ResChatMsg(string sUserID, string strMsg)
		{
			if(InvokeRequired)
			{
				Invoke(new ResChatMsgHandler(ResChatMsg), new object[]{sUserID, strMsg});

				return;
			}

			// Chat lines take the form [id]text, and lbxChat_SelectedIndexChanged later parses the
			// same text for a path.
			lbxChat.Items.Add("[" + sUserID + "]" + strMsg);
		}
		
		/// <summary>
		/// 시스템 메시지 표시
		/// </summary>
		/// <param name="strMsg">시스템메시지</param>
		public void ResSysMsg(string strMsg)
		{
			if(InvokeRequired)
			{
				Invoke(new ResSysMsgHandler(ResSysMsg), new object[]{strMsg});

				return;
			}

			lbxChat.Items.Add(strMsg);
		}

		/// <summary>
		/// 진행상태바를 수정한다.
		/// </summary>
		/// <param name="nCur"></param>
		public void SetPrgWork(int nCur)
		{
			if(InvokeRequired)
			{
				Invoke(new SetPrgWorkHandler(SetPrgWork), new object[]{nCur});

				return;
			}

			// Values above Maximum are clamped to it. A value below Minimum is passed straight to
			// Value, which throws ArgumentOutOfRangeException.
			if(nCur > prgWork.Maximum)
			{
				prgWork.Value = prgWork.Maximum;
				return;
			}

			prgWork.Value = nCur;
		}

		#endregion
		
		#region Context menu

		/// <summary>
		/// A right-click does not select a node by default, so the node under the cursor is
		/// selected here and the context menu and its actions act on it. A click on empty space
		/// keeps the previous selection.
		/// </summary>
		private void tvUsers_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if(e.Button == MouseButtons.Right) 
			{
				// 마우스 좌표에 노드를 선택함
				TreeNode tn = tvUsers.GetNodeAt(e.X, e.Y);
				if (tn != null)
				{
					tvUsers.SelectedNode = tn;
				}
			}
		}

		private void OnCtxmGroupPoup(object sender, EventArgs e)
		{			
			// Only depth 0 and depth 1 change the menu. With no node selected, or at any other
			// depth, the items keep their previous Enabled state.
			if (tvUsers.SelectedNode == null) return;
			int pos = GetNodePos(tvUsers.SelectedNode);
			// The root enables only adding, and a user node enables only delete, send project and
			// send file.
			if(pos == (int)enNodePos.NodeGroup)
			{
				m_miAddUser.Enabled  = true;
				m_miDel.Enabled      = false;	
				m_miSendProj.Enabled = false;
				m_miSendFile.Enabled = false;
			}
			else if(pos == (int)enNodePos.NodeUsers)
			{
				m_miAddUser.Enabled  = false;	
				m_miDel.Enabled      = true;
				m_miSendProj.Enabled = true;
				m_miSendFile.Enabled = true;
			}
		}

		/// <summary>
		/// The menu handlers call the same methods as the buttons, so both paths go through the
		/// same connection and selection checks.
		/// </summary>
		private void OnMiAddUserClick(object sender, EventArgs e)
		{	
			AddUser();
		}

		private void OnMiDelClick(object sender, EventArgs e)
		{			
			DeleteUser();
		}

		private void OnMiSendProjClick(object sender, EventArgs e)
		{		
			SendProj();
		}

		private void OnMiSendFileClick(object sender, EventArgs e)
		{
			SendFile();
		}

		
		#endregion

		private void FrmGroup_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			Hide();
			// Cancelling the close keeps the form and its handlers alive, so showing it again
			// restores the same tree and chat list.
			e.Cancel = true;
		}

	}
}
