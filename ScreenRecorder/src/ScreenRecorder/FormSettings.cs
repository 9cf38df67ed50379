/*
 * Shows a fixed dialog that edits recorder settings held by the TrialLicense singleton.
 * InitializeComponent builds and fills every control, then the Load event calls UpdateData to copy
 * each stored value into its control. OK runs SaveToData and closes, while Cancel closes without
 * it. ReturnFactoryMenu overwrites the controls with fixed defaults and leaves the stored values
 * alone. CheckedChanged handlers keep dependent controls in step: thickness follows cursor
 * recording, click shape follows click recording, and auto capture turns on clipboard saving.
 * Click handlers on two options check the licence state and undo the choice when the licence state
 * blocks it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using App.Resources2;
using Bootstrap;

namespace ScreenRecorder
{
    /// <summary>
    /// FormSettings の概要の説明です。
    /// </summary>
    public partial class FormSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Container for the movie file type, audio bitrate, sampling rate, temp file, audio source
        /// and video quality combos and their labels.
        /// </summary>
        private System.Windows.Forms.GroupBox m_groupBoxStart;
        // 動画品質
        private System.Windows.Forms.ComboBox m_VideoQuality;
        private System.Windows.Forms.Label m_label5;
        /// <summary>
        /// Container for the bit depth, capture file type and JPEG quality combos and their labels.
        /// </summary>
        private System.Windows.Forms.GroupBox m_groupBox;
        // BITMAP色数
        private System.Windows.Forms.ComboBox m_BitDepth;
        // 出力画像形式
        private System.Windows.Forms.ComboBox m_CapFileType;
        // JPEG画質
        private System.Windows.Forms.ComboBox m_JPEGQuality;
        private System.Windows.Forms.Label m_label6;
        private System.Windows.Forms.Label m_label7;
        private System.Windows.Forms.Label m_label8;
        private System.Windows.Forms.Label m_label9;
        private System.ComponentModel.BackgroundWorker m_backgroundWorker1;
        private System.Windows.Forms.CheckBox m_WindowsVer;
        /// <summary>
        /// Its only handler is Click (OnClickSaveWinRec), so the programmatic changes in UpdateData
        /// and ReturnFactoryMenu do not go through the licence check.
        /// </summary>
        private System.Windows.Forms.CheckBox m_SaveWinRec;
        private System.Windows.Forms.CheckBox m_ClipSave;
        /// <summary>
        /// Wired to both CheckedChanged (OnCheckAutoCap) and Click (OnClickAutoCap). On a user
        /// click, WinForms raises CheckedChanged first.
        /// </summary>
        private System.Windows.Forms.CheckBox m_AutoCap;
        private System.Windows.Forms.CheckBox m_FlipHorizontal;
        private System.Windows.Forms.CheckBox m_FlipVertical;
        /// <summary>
        /// Also the form's AcceptButton, so pressing Enter runs the same save-and-close handler.
        /// </summary>
        private System.Windows.Forms.Button m_buttonOk;
        /// <summary>
        /// Carries DialogResult Cancel and is the form's CancelButton, and its own Click handler
        /// also calls Close.
        /// </summary>
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Button m_buttonReturn;
        private System.Windows.Forms.Button m_buttonOther;
        // ビットレート
        private System.Windows.Forms.ComboBox m_AudioBitrate;
        // サンプリングレート
        private System.Windows.Forms.ComboBox m_SamplingRate;
        // 一時ファイルを最後に消す
        private System.Windows.Forms.ComboBox m_TmpFileLength;
        // 音源
        private System.Windows.Forms.ComboBox m_UsedSourceAudio;
        private System.Windows.Forms.Label m_label;
        private System.Windows.Forms.Label m_label2;
        private System.Windows.Forms.Label m_label3;
        private System.Windows.Forms.Label m_label4;
        /// <summary>
        /// Container for the recording engine combo, which has 3 items, and its label.
        /// </summary>
        private System.Windows.Forms.GroupBox m_groupBoxType;
        // 録画エンジン
        private System.Windows.Forms.ComboBox m_RecordingEngine;
        private System.Windows.Forms.Label m_label10;
        private System.Windows.Forms.Label m_label11;
        // 保存フォルダ
        private System.Windows.Forms.TextBox m_TextSaveFolderPath;
        /// <summary>
        /// Clicking it opens m_FolderBrowserSave through OnSelFolder.
        /// </summary>
        private System.Windows.Forms.Button m_SaveFolderBrowse;
        private System.Windows.Forms.FolderBrowserDialog m_FolderBrowserSave;
        private System.Windows.Forms.CheckBox m_NoDraw;
        private System.Windows.Forms.CheckBox m_NowFlip;
        private System.Windows.Forms.CheckBox m_AlwaysTop;
        // 保存ファイル書式
        private System.Windows.Forms.ComboBox m_MovieFileType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_buttonHot;
        private System.Windows.Forms.CheckBox m_RecCursor;
        private System.Windows.Forms.CheckBox m_CapCursor;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Range 0 to 99 with an initial value of 3. It stays enabled only while m_RecCursor is
        /// checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown m_RectThickness;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox m_RecClick;
        /// <summary>
        /// Holds six items and is selectable only while m_RecClick is checked.
        /// </summary>
        private ComboBox m_ClickType;

        /// <summary>
        /// Only builds the controls. The stored values are applied later by the Load handler.
        /// </summary>
        public FormSettings()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// Load runs after InitializeComponent has filled every combo box, so the stored indices
        /// can be applied here.
        /// </summary>
        private void FormSettings_Load(object sender, System.EventArgs e)
        {
            UpdateData();
        }

        /// <summary>
        /// Only OK writes settings back. Cancel and the Esc key, which reaches it through
        /// CancelButton, close without saving, so edits are dropped.
        /// </summary>
        private void ButtonSaveAndClose(object sender, System.EventArgs e)
        {
            SaveToData();
            Close();
        }

        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        
        // 設定値に戻すボタンをクリックした時
        private void ButtonClear_Click(object sender, System.EventArgs e)
        {
            // Only the controls change. Nothing is stored until OK runs SaveToData, so pressing
            // Cancel after a reset keeps the old settings.
            ReturnFactoryMenu();
        }

        // データ更新
        private void UpdateData()
        {
            // These locals are reused for each setting in turn. Assignments to Checked below can
            // run CheckedChanged handlers partway through this method.
            int iSel = 0;
            string value;
            bool chk = false;
            int iNum = 0;
        
            // 録画エンジン
            iSel = TrialLicense.GetInstance().GetRecordingEngine();
            // SelectedIndex accepts -1 or any index below the item count, and throws
            // ArgumentOutOfRangeException otherwise. This combo has 3 items, so a stored value
            // from 0 to 2 is accepted. The same rule holds for each combo below except
            // m_ClickType, which is guarded.
            m_RecordingEngine.SelectedIndex = iSel;
        
            // 動画品質
            iSel = TrialLicense.GetInstance().GetVideoQuality();
            m_VideoQuality.SelectedIndex = iSel;
        
            // 音源
            iSel = TrialLicense.GetInstance().GetAudioSource();
            m_UsedSourceAudio.SelectedIndex = iSel;
        
            // 一時ファイルを最後に消す
            iSel = TrialLicense.GetInstance().GetTempCleanType();
            m_TmpFileLength.SelectedIndex = iSel;
        
            // サンプリングレート
            iSel = TrialLicense.GetInstance().GetSamplingRate();
            m_SamplingRate.SelectedIndex = iSel;
        
            // ビットレート
            iSel = TrialLicense.GetInstance().GetAudioBitrate();
            m_AudioBitrate.SelectedIndex = iSel;
       
            // 保存ファイル書式
            iSel = TrialLicense.GetInstance().GetMovieFileType();
            m_MovieFileType.SelectedIndex = iSel;
        
            // JPEG画質
            iSel = TrialLicense.GetInstance().GetJpegQuality();
            m_JPEGQuality.SelectedIndex = iSel;
            
            // 出力画像形式
            iSel = TrialLicense.GetInstance().GetCaptureFileType();
            m_CapFileType.SelectedIndex = iSel;
            
            // BITMAP色数
            iSel = TrialLicense.GetInstance().GetBitCount();
            m_BitDepth.SelectedIndex = iSel;
        
            // The folder text is copied as it is, with no check here that the folder exists.
            value = TrialLicense.GetInstance().GetOutputFolder();
            m_TextSaveFolderPath.Text = value;
        
            // 録画時のカーソル形状を保存
            chk = TrialLicense.GetInstance().GetRecordCursor();
            m_RecCursor.Checked = chk;
            // Setting Checked to its current value raises no CheckedChanged event, so
            // OnCheckRecCursor may not run here. The thickness box is disabled explicitly to
            // match.
            if( chk == false )
            {
                m_RectThickness.Enabled = false;	
            }
            
            // 録画カーソル線の太さ
            iNum = TrialLicense.GetInstance().GetRectThickness();
            // The stored value must lie in the box's range of 0 (the default Minimum) to 99
            // (Maximum), or assigning Value throws.
            m_RectThickness.Value = iNum;
            
            // 画面キャプチャ時のカーソル形状を保存
            chk = TrialLicense.GetInstance().GetCaptureCursor();
            m_CapCursor.Checked = chk;
            
            // 録音時のマウスクリックを保存
            chk = TrialLicense.GetInstance().GetRecordClick();
            m_RecClick.Checked = chk;
            // The enabled state is set in both branches for the same reason as the cursor option
            // above: an unchanged Checked value fires no event.
            if( chk == true )
            {
                m_ClickType.Enabled = true;	
            }
            else
            {
                m_ClickType.Enabled = false;		
            }
       
            // マウスクリックの図形
            iSel = TrialLicense.GetInstance().GetClickType();
            // The click type combo has 6 items. An index of 6 or more leaves the previous
            // selection in place instead of throwing.
            if (iSel < m_ClickType.Items.Count)
            {
                m_ClickType.SelectedIndex = iSel;
            }
            
            // X線で描画する
            chk = TrialLicense.GetInstance().GetNoDraw();
            m_NoDraw.Checked = chk;
            
            // ウインドウズ8.1版を使う
            chk = TrialLicense.GetInstance().GetWindows81();
            m_WindowsVer.Checked = chk;
            
            chk = TrialLicense.GetInstance().GetSaveWinRect();
            // The licence restriction on this option lives only in its Click handler, so a stored
            // true is shown checked here.
            m_SaveWinRec.Checked = chk;
            
            // クリップボード保存
            chk = TrialLicense.GetInstance().IsClipboardSaveEnabled();
            // This is loaded before auto capture on purpose. Checking m_AutoCap below fires
            // OnCheckAutoCap, which forces this box on even when the stored value was off.
            m_ClipSave.Checked = chk;
            
            // 画面キャプチャ
            chk = TrialLicense.GetInstance().GetAutoCapture();
            // Setting Checked in code raises CheckedChanged but not Click. So OnCheckAutoCap runs
            // here, but the licence check in OnClickAutoCap does not.
            m_AutoCap.Checked = chk;
            
            // 上下反転
            chk = TrialLicense.GetInstance().GetFlipVertical();
            m_FlipVertical.Checked = chk;
            
            // 左右反転
            chk = TrialLicense.GetInstance().GetFlipHorizontal();
            m_FlipHorizontal.Checked = chk;
            
            chk = TrialLicense.GetInstance().GetNowFlip();
            m_NowFlip.Checked = chk;
            
            chk = TrialLicense.GetInstance().GetAlwaysTop();
            m_AlwaysTop.Checked = chk;
        }//
        
        // 設定値に戻す
        private void ReturnFactoryMenu()
        {
            // 録画エンジン
            m_RecordingEngine.SelectedIndex = 0;	
        
            // 動画品質
            m_VideoQuality.SelectedIndex = 0;
        
            // 音源
            m_UsedSourceAudio.SelectedIndex = 0;
        
            // 一時ファイルを最後に消す 
            m_TmpFileLength.SelectedIndex = 2;
        
            // サンプリングレート
            m_SamplingRate.SelectedIndex = 3;		
        
            // ビットレート
            m_AudioBitrate.SelectedIndex = 2;
        
            // 保存ファイル書式
            m_MovieFileType.SelectedIndex = 0;
        
            // JPEG画質
            m_JPEGQuality.SelectedIndex = 8;
            
            // 出力画像形式
            m_CapFileType.SelectedIndex = 1;
            
            // BITMAP色数
            m_BitDepth.SelectedIndex = 8;
            
            // The default output folder comes from the string table, not from the stored settings.
            m_TextSaveFolderPath.Text = StringTable.GetString3();	
        
            // 録画時のカーソル形状を保存
            m_RecCursor.Checked = true;
            
            // 録画カーソル線の太さ
            m_RectThickness.Value = 3;							
            
            // 画面キャプチャ時のカーソル形状を保存
            m_CapCursor.Checked = true;
            
            // 録音時のマウスクリックを保存
            m_RecClick.Checked = true;
            
            // マウスクリックの図形
            m_ClickType.SelectedIndex = 1;								
            
            // X線で描画する
            m_NoDraw.Checked = false;
            
            // ウインドウズ8.1版を使う
            m_WindowsVer.Checked = true;
            
            // These assignments raise CheckedChanged but not Click, so no licence message appears
            // during a reset. The earlier true values for m_RecCursor and m_RecClick re-enable the
            // thickness box and click shape through their handlers when they change. m_ClipSave is
            // cleared before m_AutoCap, and clearing m_AutoCap does not turn it back on, because
            // OnCheckAutoCap acts only on a checked box.
            m_SaveWinRec.Checked = false;
            
            // クリップボード保存
            m_ClipSave.Checked = false;
            
            // 画面キャプチャ
            m_AutoCap.Checked = false;
            
            // 上下反転
            m_FlipVertical.Checked = true;
            
            // 左右反転
            m_FlipHorizontal.Checked = false;
            
            // Each default index in this method must stay below its combo's item count. For
            // example, m_BitDepth has 14 items, so index 8 is valid, and m_SamplingRate has 7
            // items, so index 3 is valid. Changing a combo's items needs a matching default here.
            m_NowFlip.Checked = false;
            
            m_AlwaysTop.Checked = true;
        }//

        // 画面キャプチャを選ぶとクリップボード保存も選ぶ
        private void OnCheckAutoCap(object sender, EventArgs e)
        {
            // This runs on every CheckedChanged, including the programmatic ones in UpdateData. It
            // only ever turns clipboard saving on, so unchecking auto capture leaves clipboard
            // saving as it was.
            if (m_AutoCap.Checked)
            {
                m_ClipSave.Checked = true;
            }
        }//

        /// <summary>
        /// Click fires after the check state has already toggled. For a trial licence the box is
        /// forced back to unchecked after the message, whichever way the user clicked.
        /// </summary>
        private void OnClickSaveWinRec(object sender, EventArgs e)
        {
            // The message shows only when both conditions hold: a valid licence and the trial
            // state. In any other case the user's click stands.
            if (TrialLicense.GetInstance().HasValidLicense() && TrialLicense.GetInstance().GetLicenseState() == TrialLicense.LicenseStateTrial)
            {
                string caption = TrialLicense.GetInstance().GetCaption();
                MessageBox.Show(TrialLicense.GetInstance().GetResourceString(StringTable.GetString589()), caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Clearing the box here raises CheckedChanged but no new Click, so this handler
                // does not run again.
                m_SaveWinRec.Checked = false;
            }
        }

        private void OnCheckClip(object sender, System.EventArgs e)
        {
        }

        private void OnClickAutoCap(object sender, EventArgs e)
        {
            // Without a valid licence no check is made. The click then stands, and clipboard
            // saving stays on as OnCheckAutoCap set it.
            if (TrialLicense.GetInstance().HasValidLicense())
            {
                int state = TrialLicense.GetInstance().GetLicenseState();
                // Trial and limited licences both block this option. CheckedChanged runs before
                // Click, so OnCheckAutoCap has already forced clipboard saving on by this point.
                // Clearing m_ClipSave here undoes that. Clearing m_AutoCap afterwards does not
                // turn it back on, because OnCheckAutoCap acts only on a checked box.
                if (state == TrialLicense.LicenseStateTrial || state == TrialLicense.LicenseStateLimited)
                {
                    string caption = TrialLicense.GetInstance().GetCaption();
                    MessageBox.Show(TrialLicense.GetInstance().GetResourceString(StringTable.GetString590()), caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_ClipSave.Checked = false;
                    m_AutoCap.Checked = false;
                }
            }
        }

        // 保存フォルダを指定する
        private void OnSelFolder(object sender, System.EventArgs e)
        {
            DialogResult result;
            // ShowDialog blocks until the folder browser closes.
            result = m_FolderBrowserSave.ShowDialog();
            // A cancelled browse leaves the typed path untouched.
            if (result == DialogResult.OK)
            {
                // The chosen path reaches the stored settings only when OK is pressed later.
                m_TextSaveFolderPath.Text = m_FolderBrowserSave.SelectedPath;
            }
        }

        private void OnNoDraw(object sender, System.EventArgs e)
        {
        }

        private void OnSetHotKey(object sender, EventArgs e)
        {
            // ホットキー設定画面を出す
            FormSettingHotKey fm = new FormSettingHotKey();
            // The hotkey dialog is modal, so this form stays blocked until it closes.
            fm.ShowDialog();
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // released explicitly here.
            fm.Dispose();
        }

        /// <summary>
        /// Thickness is only editable while cursor recording is on.
        /// </summary>
        private void OnCheckRecCursor(object sender, EventArgs e)
        {
            // Runs for user clicks, and for programmatic changes in UpdateData and
            // ReturnFactoryMenu, whenever Checked actually changes.
            if (m_RecCursor.Checked == true)
            {
                m_RectThickness.Enabled = true;
            }
            else
            {
                m_RectThickness.Enabled = false;				
            }
        }//

        /// <summary>
        /// The click shape is only selectable while click recording is on.
        /// </summary>
        private void OnChangeClick(object sender, EventArgs e)
        {
            if (m_RecClick.Checked == true)
            {
                m_ClickType.Enabled = true;
            }
            else
            {
                m_ClickType.Enabled = false;				
            }
        }//

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose, not from the finalizer path.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base call runs on both the explicit-dispose path and the finalizer path.
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// BeginInit and EndInit on m_RectThickness defer range checks, so Value can be set before
        /// the whole configuration is complete. In the decimal constructors, the first int holds
        /// the low 32 bits, so {99,0,0,0} is 99 and {3,0,0,0} is 3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSettings));
            this.m_groupBoxStart = new System.Windows.Forms.GroupBox();
            this.m_MovieFileType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_AudioBitrate = new System.Windows.Forms.ComboBox();
            this.m_SamplingRate = new System.Windows.Forms.ComboBox();
            this.m_TmpFileLength = new System.Windows.Forms.ComboBox();
            this.m_UsedSourceAudio = new System.Windows.Forms.ComboBox();
            this.m_label = new System.Windows.Forms.Label();
            this.m_label2 = new System.Windows.Forms.Label();
            this.m_label3 = new System.Windows.Forms.Label();
            this.m_label4 = new System.Windows.Forms.Label();
            this.m_VideoQuality = new System.Windows.Forms.ComboBox();
            this.m_label5 = new System.Windows.Forms.Label();
            this.m_groupBox = new System.Windows.Forms.GroupBox();
            this.m_BitDepth = new System.Windows.Forms.ComboBox();
            this.m_CapFileType = new System.Windows.Forms.ComboBox();
            this.m_JPEGQuality = new System.Windows.Forms.ComboBox();
            this.m_label6 = new System.Windows.Forms.Label();
            this.m_label7 = new System.Windows.Forms.Label();
            this.m_label8 = new System.Windows.Forms.Label();
            this.m_label9 = new System.Windows.Forms.Label();
            this.m_backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.m_WindowsVer = new System.Windows.Forms.CheckBox();
            this.m_SaveWinRec = new System.Windows.Forms.CheckBox();
            this.m_ClipSave = new System.Windows.Forms.CheckBox();
            this.m_AutoCap = new System.Windows.Forms.CheckBox();
            this.m_FlipHorizontal = new System.Windows.Forms.CheckBox();
            this.m_FlipVertical = new System.Windows.Forms.CheckBox();
            this.m_buttonOk = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonReturn = new System.Windows.Forms.Button();
            this.m_buttonOther = new System.Windows.Forms.Button();
            this.m_groupBoxType = new System.Windows.Forms.GroupBox();
            this.m_RecordingEngine = new System.Windows.Forms.ComboBox();
            this.m_label10 = new System.Windows.Forms.Label();
            this.m_label11 = new System.Windows.Forms.Label();
            this.m_TextSaveFolderPath = new System.Windows.Forms.TextBox();
            this.m_SaveFolderBrowse = new System.Windows.Forms.Button();
            this.m_FolderBrowserSave = new System.Windows.Forms.FolderBrowserDialog();
            this.m_NoDraw = new System.Windows.Forms.CheckBox();
            this.m_NowFlip = new System.Windows.Forms.CheckBox();
            this.m_AlwaysTop = new System.Windows.Forms.CheckBox();
            this.m_buttonHot = new System.Windows.Forms.Button();
            this.m_RecCursor = new System.Windows.Forms.CheckBox();
            this.m_CapCursor = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.m_RectThickness = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.m_RecClick = new System.Windows.Forms.CheckBox();
            this.m_ClickType = new System.Windows.Forms.ComboBox();
            this.m_groupBoxStart.SuspendLayout();
            this.m_groupBox.SuspendLayout();
            this.m_groupBoxType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_RectThickness)).BeginInit();
            this.SuspendLayout();
            // 
            // m_groupBoxStart
            // 
            this.m_groupBoxStart.Controls.Add(this.m_MovieFileType);
            this.m_groupBoxStart.Controls.Add(this.label1);
            this.m_groupBoxStart.Controls.Add(this.m_AudioBitrate);
            this.m_groupBoxStart.Controls.Add(this.m_SamplingRate);
            this.m_groupBoxStart.Controls.Add(this.m_TmpFileLength);
            this.m_groupBoxStart.Controls.Add(this.m_UsedSourceAudio);
            this.m_groupBoxStart.Controls.Add(this.m_label);
            this.m_groupBoxStart.Controls.Add(this.m_label2);
            this.m_groupBoxStart.Controls.Add(this.m_label3);
            this.m_groupBoxStart.Controls.Add(this.m_label4);
            this.m_groupBoxStart.Controls.Add(this.m_VideoQuality);
            this.m_groupBoxStart.Controls.Add(this.m_label5);
            resources.ApplyResources(this.m_groupBoxStart, StringTable.GetString233());
            this.m_groupBoxStart.Name = StringTable.GetString233();
            this.m_groupBoxStart.TabStop = false;
            // 
            // m_MovieFileType
            // 
            this.m_MovieFileType.DisplayMember = StringTable.GetString48();
            this.m_MovieFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_MovieFileType.FormattingEnabled = true;
            this.m_MovieFileType.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString591()),
            resources.GetString(StringTable.GetString592()),
            resources.GetString(StringTable.GetString593()),
            resources.GetString(StringTable.GetString594())});
            resources.ApplyResources(this.m_MovieFileType, StringTable.GetString595());
            this.m_MovieFileType.Name = StringTable.GetString595();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, StringTable.GetString596());
            this.label1.Name = StringTable.GetString596();
            // 
            // m_AudioBitrate
            // 
            this.m_AudioBitrate.DisplayMember = StringTable.GetString48();
            this.m_AudioBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_AudioBitrate.FormattingEnabled = true;
            this.m_AudioBitrate.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString597()),
            resources.GetString(StringTable.GetString598()),
            resources.GetString(StringTable.GetString599()),
            resources.GetString(StringTable.GetString600())});
            resources.ApplyResources(this.m_AudioBitrate, StringTable.GetString601());
            this.m_AudioBitrate.Name = StringTable.GetString601();
            // 
            // m_SamplingRate
            // 
            this.m_SamplingRate.DisplayMember = StringTable.GetString48();
            this.m_SamplingRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_SamplingRate.FormattingEnabled = true;
            this.m_SamplingRate.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString602()),
            resources.GetString(StringTable.GetString603()),
            resources.GetString(StringTable.GetString604()),
            resources.GetString(StringTable.GetString605()),
            resources.GetString(StringTable.GetString606()),
            resources.GetString(StringTable.GetString607()),
            resources.GetString(StringTable.GetString608())});
            resources.ApplyResources(this.m_SamplingRate, StringTable.GetString609());
            this.m_SamplingRate.Name = StringTable.GetString609();
            // 
            // m_TmpFileLength
            // 
            this.m_TmpFileLength.DisplayMember = StringTable.GetString48();
            this.m_TmpFileLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TmpFileLength.FormattingEnabled = true;
            this.m_TmpFileLength.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString610()),
            resources.GetString(StringTable.GetString611()),
            resources.GetString(StringTable.GetString612()),
            resources.GetString(StringTable.GetString613()),
            resources.GetString(StringTable.GetString614())});
            resources.ApplyResources(this.m_TmpFileLength, StringTable.GetString615());
            this.m_TmpFileLength.Name = StringTable.GetString615();
            // 
            // m_UsedSourceAudio
            // 
            this.m_UsedSourceAudio.DisplayMember = StringTable.GetString48();
            this.m_UsedSourceAudio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_UsedSourceAudio.FormattingEnabled = true;
            this.m_UsedSourceAudio.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString616()),
            resources.GetString(StringTable.GetString617()),
            resources.GetString(StringTable.GetString618()),
            resources.GetString(StringTable.GetString619()),
            resources.GetString(StringTable.GetString620())});
            resources.ApplyResources(this.m_UsedSourceAudio, StringTable.GetString621());
            this.m_UsedSourceAudio.Name = StringTable.GetString621();
            // 
            // m_label
            // 
            resources.ApplyResources(this.m_label, StringTable.GetString622());
            this.m_label.Name = StringTable.GetString622();
            // 
            // m_label2
            // 
            resources.ApplyResources(this.m_label2, StringTable.GetString623());
            this.m_label2.Name = StringTable.GetString623();
            // 
            // m_label3
            // 
            resources.ApplyResources(this.m_label3, StringTable.GetString624());
            this.m_label3.Name = StringTable.GetString624();
            // 
            // m_label4
            // 
            resources.ApplyResources(this.m_label4, StringTable.GetString625());
            this.m_label4.Name = StringTable.GetString625();
            // 
            // m_VideoQuality
            // 
            this.m_VideoQuality.DisplayMember = StringTable.GetString48();
            this.m_VideoQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_VideoQuality.FormattingEnabled = true;
            this.m_VideoQuality.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString520()),
            resources.GetString(StringTable.GetString521()),
            resources.GetString(StringTable.GetString522()),
            resources.GetString(StringTable.GetString626()),
            resources.GetString(StringTable.GetString627())});
            resources.ApplyResources(this.m_VideoQuality, StringTable.GetString523());
            this.m_VideoQuality.Name = StringTable.GetString523();
            // 
            // m_label5
            // 
            resources.ApplyResources(this.m_label5, StringTable.GetString519());
            this.m_label5.Name = StringTable.GetString519();
            // 
            // m_groupBox
            // 
            this.m_groupBox.Controls.Add(this.m_BitDepth);
            this.m_groupBox.Controls.Add(this.m_CapFileType);
            this.m_groupBox.Controls.Add(this.m_JPEGQuality);
            this.m_groupBox.Controls.Add(this.m_label6);
            this.m_groupBox.Controls.Add(this.m_label7);
            this.m_groupBox.Controls.Add(this.m_label8);
            resources.ApplyResources(this.m_groupBox, StringTable.GetString256());
            this.m_groupBox.Name = StringTable.GetString256();
            this.m_groupBox.TabStop = false;
            // 
            // m_BitDepth
            // 
            this.m_BitDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_BitDepth.FormattingEnabled = true;
            this.m_BitDepth.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString628()),
            resources.GetString(StringTable.GetString629()),
            resources.GetString(StringTable.GetString630()),
            resources.GetString(StringTable.GetString631()),
            resources.GetString(StringTable.GetString632()),
            resources.GetString(StringTable.GetString633()),
            resources.GetString(StringTable.GetString634()),
            resources.GetString(StringTable.GetString635()),
            resources.GetString(StringTable.GetString636()),
            resources.GetString(StringTable.GetString637()),
            resources.GetString(StringTable.GetString638()),
            resources.GetString(StringTable.GetString639()),
            resources.GetString(StringTable.GetString640()),
            resources.GetString(StringTable.GetString641())});
            resources.ApplyResources(this.m_BitDepth, StringTable.GetString642());
            this.m_BitDepth.Name = StringTable.GetString642();
            // 
            // m_CapFileType
            // 
            this.m_CapFileType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_CapFileType.FormattingEnabled = true;
            this.m_CapFileType.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString643()),
            resources.GetString(StringTable.GetString644())});
            resources.ApplyResources(this.m_CapFileType, StringTable.GetString645());
            this.m_CapFileType.Name = StringTable.GetString645();
            // 
            // m_JPEGQuality
            // 
            this.m_JPEGQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_JPEGQuality.FormattingEnabled = true;
            this.m_JPEGQuality.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString646()),
            resources.GetString(StringTable.GetString647()),
            resources.GetString(StringTable.GetString648()),
            resources.GetString(StringTable.GetString649()),
            resources.GetString(StringTable.GetString650()),
            resources.GetString(StringTable.GetString651()),
            resources.GetString(StringTable.GetString652()),
            resources.GetString(StringTable.GetString653()),
            resources.GetString(StringTable.GetString654()),
            resources.GetString(StringTable.GetString655()),
            resources.GetString(StringTable.GetString656())});
            resources.ApplyResources(this.m_JPEGQuality, StringTable.GetString657());
            this.m_JPEGQuality.Name = StringTable.GetString657();
            // 
            // m_label6
            // 
            resources.ApplyResources(this.m_label6, StringTable.GetString658());
            this.m_label6.Name = StringTable.GetString658();
            // 
            // m_label7
            // 
            resources.ApplyResources(this.m_label7, StringTable.GetString659());
            this.m_label7.Name = StringTable.GetString659();
            // 
            // m_label8
            // 
            resources.ApplyResources(this.m_label8, StringTable.GetString660());
            this.m_label8.Name = StringTable.GetString660();
            // 
            // m_label9
            // 
            resources.ApplyResources(this.m_label9, StringTable.GetString661());
            this.m_label9.Name = StringTable.GetString661();
            // 
            // m_WindowsVer
            // 
            resources.ApplyResources(this.m_WindowsVer, StringTable.GetString662());
            this.m_WindowsVer.Name = StringTable.GetString662();
            this.m_WindowsVer.UseVisualStyleBackColor = true;
            // 
            // m_SaveWinRec
            // 
            resources.ApplyResources(this.m_SaveWinRec, StringTable.GetString663());
            this.m_SaveWinRec.Name = StringTable.GetString663();
            this.m_SaveWinRec.UseVisualStyleBackColor = true;
            this.m_SaveWinRec.Click += new System.EventHandler(this.OnClickSaveWinRec);
            // 
            // m_ClipSave
            // 
            resources.ApplyResources(this.m_ClipSave, StringTable.GetString664());
            this.m_ClipSave.Name = StringTable.GetString664();
            this.m_ClipSave.UseVisualStyleBackColor = true;
            this.m_ClipSave.Click += new System.EventHandler(this.OnCheckClip);
            // 
            // m_AutoCap
            // 
            resources.ApplyResources(this.m_AutoCap, StringTable.GetString665());
            this.m_AutoCap.Name = StringTable.GetString665();
            this.m_AutoCap.UseVisualStyleBackColor = true;
            this.m_AutoCap.CheckedChanged += new System.EventHandler(this.OnCheckAutoCap);
            this.m_AutoCap.Click += new System.EventHandler(this.OnClickAutoCap);
            // 
            // m_FlipHorizontal
            // 
            resources.ApplyResources(this.m_FlipHorizontal, StringTable.GetString666());
            this.m_FlipHorizontal.Name = StringTable.GetString666();
            this.m_FlipHorizontal.UseVisualStyleBackColor = true;
            // 
            // m_FlipVertical
            // 
            resources.ApplyResources(this.m_FlipVertical, StringTable.GetString667());
            this.m_FlipVertical.Name = StringTable.GetString667();
            this.m_FlipVertical.UseVisualStyleBackColor = true;
            // 
            // m_buttonOk
            // 
            resources.ApplyResources(this.m_buttonOk, StringTable.GetString154());
            this.m_buttonOk.Name = StringTable.GetString154();
            this.m_buttonOk.UseVisualStyleBackColor = true;
            this.m_buttonOk.Click += new System.EventHandler(this.ButtonSaveAndClose);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.m_buttonCancel, StringTable.GetString14());
            this.m_buttonCancel.Name = StringTable.GetString14();
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // m_buttonReturn
            // 
            resources.ApplyResources(this.m_buttonReturn, StringTable.GetString587());
            this.m_buttonReturn.Name = StringTable.GetString587();
            this.m_buttonReturn.UseVisualStyleBackColor = true;
            this.m_buttonReturn.Click += new System.EventHandler(this.ButtonClear_Click);
            // 
            // m_buttonOther
            // 
            resources.ApplyResources(this.m_buttonOther, StringTable.GetString668());
            this.m_buttonOther.Name = StringTable.GetString668();
            this.m_buttonOther.UseVisualStyleBackColor = true;
            this.m_buttonOther.Click += new System.EventHandler(this.OnOtherButton);
            // 
            // m_groupBoxType
            // 
            this.m_groupBoxType.Controls.Add(this.m_RecordingEngine);
            this.m_groupBoxType.Controls.Add(this.m_label10);
            resources.ApplyResources(this.m_groupBoxType, StringTable.GetString669());
            this.m_groupBoxType.Name = StringTable.GetString669();
            this.m_groupBoxType.TabStop = false;
            // 
            // m_RecordingEngine
            // 
            this.m_RecordingEngine.DisplayMember = StringTable.GetString48();
            this.m_RecordingEngine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_RecordingEngine.FormattingEnabled = true;
            this.m_RecordingEngine.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString670()),
            resources.GetString(StringTable.GetString671()),
            resources.GetString(StringTable.GetString672())});
            resources.ApplyResources(this.m_RecordingEngine, StringTable.GetString673());
            this.m_RecordingEngine.Name = StringTable.GetString673();
            // 
            // m_label10
            // 
            resources.ApplyResources(this.m_label10, StringTable.GetString674());
            this.m_label10.Name = StringTable.GetString674();
            // 
            // m_label11
            // 
            resources.ApplyResources(this.m_label11, StringTable.GetString675());
            this.m_label11.Name = StringTable.GetString675();
            // 
            // m_TextSaveFolderPath
            // 
            resources.ApplyResources(this.m_TextSaveFolderPath, StringTable.GetString525());
            this.m_TextSaveFolderPath.Name = StringTable.GetString525();
            // 
            // m_SaveFolderBrowse
            // 
            resources.ApplyResources(this.m_SaveFolderBrowse, StringTable.GetString676());
            this.m_SaveFolderBrowse.Name = StringTable.GetString676();
            this.m_SaveFolderBrowse.UseVisualStyleBackColor = true;
            this.m_SaveFolderBrowse.Click += new System.EventHandler(this.OnSelFolder);
            // 
            // m_NoDraw
            // 
            resources.ApplyResources(this.m_NoDraw, StringTable.GetString677());
            this.m_NoDraw.Name = StringTable.GetString677();
            this.m_NoDraw.UseVisualStyleBackColor = true;
            this.m_NoDraw.CheckedChanged += new System.EventHandler(this.OnNoDraw);
            // 
            // m_NowFlip
            // 
            resources.ApplyResources(this.m_NowFlip, StringTable.GetString678());
            this.m_NowFlip.Name = StringTable.GetString678();
            this.m_NowFlip.UseVisualStyleBackColor = true;
            // 
            // m_AlwaysTop
            // 
            resources.ApplyResources(this.m_AlwaysTop, StringTable.GetString679());
            this.m_AlwaysTop.Name = StringTable.GetString679();
            this.m_AlwaysTop.UseVisualStyleBackColor = true;
            // 
            // m_buttonHot
            // 
            resources.ApplyResources(this.m_buttonHot, StringTable.GetString680());
            this.m_buttonHot.Name = StringTable.GetString680();
            this.m_buttonHot.UseVisualStyleBackColor = true;
            this.m_buttonHot.Click += new System.EventHandler(this.OnSetHotKey);
            // 
            // m_RecCursor
            // 
            resources.ApplyResources(this.m_RecCursor, StringTable.GetString681());
            this.m_RecCursor.Name = StringTable.GetString681();
            this.m_RecCursor.UseVisualStyleBackColor = true;
            this.m_RecCursor.CheckedChanged += new System.EventHandler(this.OnCheckRecCursor);
            // 
            // m_CapCursor
            // 
            resources.ApplyResources(this.m_CapCursor, StringTable.GetString682());
            this.m_CapCursor.Name = StringTable.GetString682();
            this.m_CapCursor.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, StringTable.GetString683());
            this.label5.Name = StringTable.GetString683();
            // 
            // m_RectThickness
            // 
            resources.ApplyResources(this.m_RectThickness, StringTable.GetString684());
            this.m_RectThickness.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.m_RectThickness.Name = StringTable.GetString684();
            this.m_RectThickness.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, StringTable.GetString685());
            this.label6.Name = StringTable.GetString685();
            // 
            // m_RecClick
            // 
            resources.ApplyResources(this.m_RecClick, StringTable.GetString686());
            this.m_RecClick.Name = StringTable.GetString686();
            this.m_RecClick.UseVisualStyleBackColor = true;
            this.m_RecClick.CheckedChanged += new System.EventHandler(this.OnChangeClick);
            // 
            // m_ClickType
            // 
            this.m_ClickType.DisplayMember = StringTable.GetString48();
            this.m_ClickType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ClickType.FormattingEnabled = true;
            this.m_ClickType.Items.AddRange(new object[] {
            resources.GetString(StringTable.GetString687()),
            resources.GetString(StringTable.GetString688()),
            resources.GetString(StringTable.GetString689()),
            resources.GetString(StringTable.GetString690()),
            resources.GetString(StringTable.GetString691()),
            resources.GetString(StringTable.GetString692())});
            resources.ApplyResources(this.m_ClickType, StringTable.GetString693());
            this.m_ClickType.Name = StringTable.GetString693();
            // 
            // FormSettings
            // 
            this.AcceptButton = this.m_buttonOk;
            resources.ApplyResources(this, StringTable.GetString15());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_buttonCancel;
            this.Controls.Add(this.m_ClickType);
            this.Controls.Add(this.m_RecClick);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.m_RectThickness);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.m_CapCursor);
            this.Controls.Add(this.m_RecCursor);
            this.Controls.Add(this.m_buttonHot);
            this.Controls.Add(this.m_AlwaysTop);
            this.Controls.Add(this.m_NowFlip);
            this.Controls.Add(this.m_NoDraw);
            this.Controls.Add(this.m_label9);
            this.Controls.Add(this.m_SaveFolderBrowse);
            this.Controls.Add(this.m_TextSaveFolderPath);
            this.Controls.Add(this.m_label11);
            this.Controls.Add(this.m_groupBoxType);
            this.Controls.Add(this.m_buttonOther);
            this.Controls.Add(this.m_buttonReturn);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_buttonOk);
            this.Controls.Add(this.m_FlipVertical);
            this.Controls.Add(this.m_FlipHorizontal);
            this.Controls.Add(this.m_AutoCap);
            this.Controls.Add(this.m_ClipSave);
            this.Controls.Add(this.m_SaveWinRec);
            this.Controls.Add(this.m_WindowsVer);
            this.Controls.Add(this.m_groupBox);
            this.Controls.Add(this.m_groupBoxStart);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringTable.GetString694();
            this.Load += new System.EventHandler(this.FormSettings_Load);
            this.m_groupBoxStart.ResumeLayout(false);
            this.m_groupBoxStart.PerformLayout();
            this.m_groupBox.ResumeLayout(false);
            this.m_groupBox.PerformLayout();
            this.m_groupBoxType.ResumeLayout(false);
            this.m_groupBoxType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_RectThickness)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }//
}
