/*
 * Builds the DigitalCATV instrument mode. The constructor creates the mode-level parameters and
 * wires the preset and Radio Std handlers. Initialize then clones the platform database, records
 * license flags, adds seven measurements and configures state sharing and dependencies. The last
 * step of Initialize is DependencyResolver.Init. The license flags in the cloned database are read
 * whenever Radio Std changes, and unlicensed standards are reverted. For IQ capture, the current
 * measurement stores raw data into CaptureBuffer, IsCaptureBufferValid tracks whether that buffer
 * holds data, and switching measurements enables or locks the data source; ReleaseResources and
 * Dispose free the buffer.
 */
using Agilent.SA.Application;
using Agilent.SA.InstInterfaces;
using Agilent.SA.Measurements;
using Agilent.SA.Measurements.Acpr;
using Agilent.SA.Measurements.DigitalCATVEvmMeasurement;
using Agilent.SA.Measurements.ChannelPower;
using Agilent.SA.Measurements.Ccdf;
using Agilent.SA.Measurements.Sem;
using Agilent.SA.Measurements.MonitorSpectrum;
using Agilent.SA.Measurements.Waveform;
using Agilent.SA.Serialize;
using Agilent.SA.Types;
using Agilent.SA.Utils;
using Agilent.SA.LogicalLicenseInterfaces;
using Agilent.SA.LicenseHandlerInterfaces;
using Common.DR;
using Keysight.Ccl.Api.UI;
using Keysight.NativeMemory.Arrays;
using Keysight.SA.Data;
using System.Collections;
using System;

namespace Agilent.SA.DigitalCATV
{
    public partial class DigitalCATVApplication : ApplicationBase, IIQCaptureApplication
    {
        /// <summary>
        /// Parameterless, void delegate whose shape matches DoCurrentMeasToCaptureBuffer, so that
        /// method can be bound to it.
        /// </summary>
        public delegate void DoCurrentMeasToCaptureBufferDelegate();

        #region Public Const
        /// <summary>
        /// Passed as the first constructor argument to CalcDataCompPeak in InitializeComponent.
        /// </summary>
        public const int MAX_NUM_OF_TRACE_INDEX = 50;
        /// <summary>
        /// Center frequency step constants exposed publicly; MIN and RPG share 1000.0, below STEP
        /// at 10000.0 and MAX at 1e9.
        /// </summary>
        public const double DIVS_TO_CENTER_FREQ_STEP = 1000.0;
        public const double MAX_CENTER_FREQ_STEP = 1e9;
        public const double MIN_CENTER_FREQ_STEP = 1000.0;
        public const double STEP_CENTER_FREQ_STEP = 10000.0;
        public const double RPG_CENTER_FREQ_STEP = 1000.0;
        #endregion
        #region private member
        /// <summary>
        /// Private clone of the system PlatformDatabase hashtable. GetPlatformInformation overrides
        /// CFDefault in it and adds the license flags, then stores it back into this mode's
        /// dictionary. The preset and Radio Std handlers index it directly, so it must be filled
        /// before they fire.
        /// </summary>
        private Hashtable m_platformDBItems;   // PlatformDBItems to DD.
        /// <summary>
        /// Same dictionary as DataDictionary, reached through IDataContainer; it is assigned in
        /// Initialize after the measurements are added and is used by the preset handler and the
        /// Climits lookup.
        /// </summary>
        private IDataDictionary m_data;
        /// <summary>
        /// Created last in InitializeComponent; AddScpi later calls ConnectSpidermanStandard on it
        /// with the SCPI tree.
        /// </summary>
        private DVBCommonStateFactory m_chanNumScpiUI;
        private CommonPreselectorCenter m_commonPreselCenter;
        /// <summary>
        /// Holds the tree handed to AddScpi, kept after the mode's own nodes are added.
        /// </summary>
        private Keysight.Ccl.Api.UI.Scpi.ScpiTree m_tree;
        //保存TriggerDelay 触发延时的全局变量
        #region TriggerDelay
        private const double _TriggerDelayMin = -0.15;
        private const double _TriggerDelayMax = 0.5;
        private const double _TriggerDelayDef = 1e-006;

        #endregion
        /// <summary>
        /// Created in InitializeModeParams with a range of -10 to 10 and seven fixed digits, and
        /// registered under the same key string.
        /// </summary>
        protected ITimeParameter m_periodicTimerOffsetMUISave;

        /// <summary>
        /// Auto by default, wraps around at the ends of its enum, and is NotSaved so save/recall
        /// never restores it.
        /// </summary>
        private IEnumParameter m_optAttenMinClip;   //预调整衰减范围

        /// <summary>
        /// DigitalCATV参数
        /// </summary>
        #region Digital_CATV

        //----------------------76 MPC:State Factories ------------------
        private YAxisUnitsStateFactory m_yAxisUnitStateFactory = null;
        /// <summary>
        /// Saved with the mode setup; DoStart forces it back to Preamp each time the mode starts.
        /// </summary>
        private IEnumParameter m_extGainValueSelect;

        //----------------------76 MPC:RAWDATA ------------------
        private DigitalCATVCcdf m_ccdfMeasurement;
        /// <summary>
        /// The measurement fields are each assigned once by their Add method during Initialize and
        /// are null until then.
        /// </summary>
        private DigitalCATVChp m_chpMeasurement;
        private DigitalCATVWaveform m_waveformMeasurement;
        /// <summary>
        /// Monitor Spectrum is the measurement handed to SetDefaultOrSelectedMeasurement as the
        /// default.
        /// </summary>
        private DigitalCATVMonitorSpectrum m_spectrumMeasurement;
        /// <summary>
        /// The Waveform field below also supplies the import and export delegates for the MMEMory
        /// CHTable commands.
        /// </summary>
        private DigitalCATVEvmMeasurement m_evmMeasurement;
        private DigitalCATVAcpr m_acprMeasurement;
        private DigitalCATVSem m_semMeasurement;
        /// <summary>
        /// Local noise floor extension state created off by the NFE state factory;
        /// NoiseReducParamEvents is built around it.
        /// </summary>
        private IOnOffParameter m_noiseFloorExtension;
        private NoiseReducParamEvents m_noiseReducParamEvents;
        #endregion
        /// <summary>
        /// Built with MAX_NUM_OF_TRACE_INDEX and its SCPI added in AddScpi.
        /// </summary>
        private CalcDataCompPeak m_calcDataCompPeak;
        //------------------- 课题 绿色指示灯 ----------------------
        private CalcClimitsFail m_calcClimitsFail;
        /// <summary>
        /// Looked up as "Calculate Climits Fail" at the end of Initialize and reset to true on
        /// every measurement switch.
        /// </summary>
        private IBooleanParameter m_calcClimitsFailResult;
        //------------------- 课题 IQ Measure Capture ----------------------
        private IEnumParameter m_dataSource;
        /// <summary>
        /// Registered as "Current Meas To Capture Buffer" and reachable through two SCPI commands,
        /// FEED:DATA:STORe and FEED:SOURce:STORe.
        /// </summary>
        private ImmediateAction m_currentMeasToCaptureBuffer;
        /// <summary>
        /// NotSaved flag, false by default, recomputed by UpdateStatusForCaptureBuffer from the
        /// current CaptureBuffer.
        /// </summary>
        private IBooleanParameter m_isCaptureBufferValid;

        /// <summary>
        /// Read by UpdateStatusForCaptureBuffer right after the measurement stores raw data, and
        /// disposed and cleared by ReleaseCaptureBuffer.
        /// </summary>
        public SingleArray CaptureBuffer { get; set; }
        public Hashtable IQDataTable { get; set; }
        /// <summary>
        /// Registered as "Preselector Center"; its SCPI command is attached only when preselector
        /// SCPI is available.
        /// </summary>
        private ImmediateAction m_preselectorCenter;
        #endregion

        #region public method

        /// <summary>
        /// public DigitalCATVApplication 构造函数
        /// </summary>
        public DigitalCATVApplication()
        {
            // The three init calls run in this order, so InitializeEvents, which looks up Radio
            // Std with SafeGet, sees the dictionary InitializeComponent has already filled.
            ApplicationName = "DigitalCATV";
            this.HelpContext = 44201;
            InitializeComponent();
            InitializeEvents();
            InitializeModeParams();
        }

        /// <summary>
        /// Runs after construction in a fixed order. First the version and platform data, then the
        /// Y axis state factory, the measurements, the default measurement, the Climits data
        /// collection, state sharing and mode data objects. After that come dependency infos and
        /// the fixed CF step. DependencyResolver.Init comes last.
        /// </summary>
        public override void Initialize(IApplicationInfo appInfo, string measName)
        {
            base.Initialize(appInfo, measName);

            //initialize from the manifest file the version info
            AssemblySettings settings = new AssemblySettings();
            // The version string becomes the "DigitalCATV.<version>" suffix each measurement
            // passes to ConstructRelationWithMac.
            string appVer = settings["ApplicationVersion"];

            //76 MPC:Update some PlatformDBItems for this mode
            GetPlatformInformation();

            //76 MPC:Apply and create State Factories for RAWDATA
            using (StateFactoryManager sfm = new StateFactoryManager(DataDictionary, ScpiExtender))
            {
                // Assigned here rather than at construction; AddScpi calls AddSCPI on this field,
                // so it must exist before the SCPI tree is built.
                m_yAxisUnitStateFactory = new YAxisUnitsStateFactory(DataDictionary);
                sfm.Add(m_yAxisUnitStateFactory, true);
            }

            //76 MPC:Add Measurements
            AddChannelPower(appVer);
            // Measurements are added one at a time in this sequence: channel power, ACPR, CCDF,
            // SEM, EVM, Monitor Spectrum and Waveform.
            AddAcpr(appVer);
            AddCcdf(appVer);
            AddSem(appVer);
            AddEVM(appVer);
            AddMonitorSpectrum(appVer);
            AddWaveform(appVer);

            // Runs after the measurements exist so both center frequency keys are on the
            // non-clipping list before any recall.
            AddNonClippingForSaveRecall();

            // initial the default measurement
            SetDefaultOrSelectedMeasurement(m_spectrumMeasurement, measName);
            // Read here, after the measurements are added, and used by the preset handler and the
            // Climits lookup below.
            m_data = (this as IDataContainer).DataDictionary;

            //------- 课题 绿色指示灯 ----------
            DataCollector.Collect(m_calcClimitsFail, this, false, ScpiExtender);
            //76 MPC:Add State Sharing
            ConfParameterSharing();

            // State sharing is configured just before this call, and the dependency infos are
            // registered right after it.
            InitializeDataObjectByMode();

            //76 MPC:Add Defined Dependency Info
            AddDependencyInfos();

            //1740 MPC:fix the center frequency step to 1000HZ
            FixedCfStepHelper.ConfigDepInfo(this);

            //76 MPC:Initialize the dependency resolver after it has been configured and contains all dependency objects
            DependencyResolver.Init();
            
            //------- 课题 绿色指示灯 ----------
            m_calcClimitsFailResult = m_data["Calculate Climits Fail"] as IBooleanParameter;
            // Dispose removes this same handler, so the subscription is not left on the
            // application.
            this.MeasurementSwappedEvent += MeasurementSwitched;

		}

        /// <summary>
        /// Adds the two center frequency keys to the save/recall non-clipping list. The Contains
        /// checks mean a repeated call never adds a key twice.
        /// </summary>
        private void AddNonClippingForSaveRecall()
        {
            if (!(DataDictionary as ISaveRecallable).NonClippingList.Contains("Center Frequency UI"))
            {
                (DataDictionary as ISaveRecallable).NonClippingList.Add("Center Frequency UI");
            }
            if (!(DataDictionary as ISaveRecallable).NonClippingList.Contains("Center Frequency"))
            {
                (DataDictionary as ISaveRecallable).NonClippingList.Add("Center Frequency");
            }
        }

        /// <summary>
        /// Each Add method follows the same steps: build a config with RF2 75 ohm input allowed,
        /// construct the measurement, link it with the version string, then register it with
        /// AddMeasurement.
        /// </summary>
        private void AddAcpr(string appVer)
        {
            MeasConfig config = new MeasConfig();
            config.Support_RF2_Input_75ohm = true;
            m_acprMeasurement = new DigitalCATVAcpr(this, config, MeasMode.DigitalCATV);
            m_acprMeasurement.ConstructRelationWithMac("DigitalCATV." + appVer);
            AddMeasurement(m_acprMeasurement);
        }

        /// <summary>
        /// CCDF is the only measurement here that also enables baseband IQ and the aux wideband
        /// path; its constructor takes the mode before the config.
        /// </summary>
        private void AddCcdf(string appVer)
        {
            MeasConfig config = new MeasConfig {
                Support_RF2_Input_75ohm = true, SupportBBIQ = true, SupportAuxWB = true
            };
            m_ccdfMeasurement = new DigitalCATVCcdf(this, MeasMode.DigitalCATV, config);
            m_ccdfMeasurement.ConstructRelationWithMac("DigitalCATV." + appVer);
            AddMeasurement(m_ccdfMeasurement);
        }

        private void AddSem(string appVer)
        {
            MeasConfig config = new MeasConfig();
            config.Support_RF2_Input_75ohm = true;
            m_semMeasurement = new DigitalCATVSem(this, config, MeasMode.DigitalCATV);
            m_semMeasurement.ConstructRelationWithMac("DigitalCATV." + appVer);
            AddMeasurement(m_semMeasurement);
        }


        private void AddChannelPower(string appVer)
        {
            MeasConfig config = new MeasConfig();
            config.Support_RF2_Input_75ohm = true;
            m_chpMeasurement = new DigitalCATVChp(this, config, MeasMode.DigitalCATV);
            m_chpMeasurement.ConstructRelationWithMac("DigitalCATV." + appVer);
            AddMeasurement(m_chpMeasurement);
        }

        /// <summary>
        /// Waveform uses WaveformMeasConfig instead of MeasConfig and passes no mode argument.
        /// </summary>
        private void AddWaveform(string appVer)
        {
            WaveformMeasConfig config = new WaveformMeasConfig();
            config.Support_RF2_Input_75ohm = true;
            m_waveformMeasurement = new DigitalCATVWaveform(this, config);
            m_waveformMeasurement.ConstructRelationWithMac("DigitalCATV." + appVer);
            AddMeasurement(m_waveformMeasurement);
        }

        private void AddMonitorSpectrum(string appVer)
        {
            MeasConfig config = new MeasConfig();
            config.Support_RF2_Input_75ohm = true;
            // "SPEC" is the identifier handed to the Monitor Spectrum constructor.
            m_spectrumMeasurement = new DigitalCATVMonitorSpectrum("SPEC", this, config);
            m_spectrumMeasurement.ConstructRelationWithMac("DigitalCATV." + appVer);
            AddMeasurement(m_spectrumMeasurement);
        }

        private void AddEVM(string appVer)
        {
            MeasConfig config = new MeasConfig();
            config.Support_RF2_Input_75ohm = true;
            // EVM also allows baseband IQ input, as CCDF does.
            config.SupportBBIQ = true;
            m_evmMeasurement = new DigitalCATVEvmMeasurement("EVM", this, config);
            m_evmMeasurement.ConstructRelationWithMac("DigitalCATV." + appVer);
            AddMeasurement(m_evmMeasurement);
        }

        /// <summary>
        /// protected virtual void AddDependencyInfos() 函数
        /// 创建保存对所有依赖关系的参照.
        /// </summary>
        protected virtual void AddDependencyInfos()
        {
            // Both infos are registered before DependencyResolver.Init in Initialize, which
            // requires the resolver to already hold every dependency object.
            DependencyResolver.Add(new VideoPresetEventDepInfo(this));
            DependencyResolver.Add(new YAxisUnitAntennaDepInfo(this, DataDictionary));
        }

        /// <summary>
        /// Does nothing unless the current measurement implements IIQCaptureMeasurement. Otherwise
        /// it asks that measurement to store its raw data, then refreshes the valid flag from
        /// CaptureBuffer.
        /// </summary>
        public void DoCurrentMeasToCaptureBuffer()
        {
            IIQCaptureMeasurement iqCaptureMeasurement = this.CurrentMeasurement as IIQCaptureMeasurement;
            if (iqCaptureMeasurement != null)
            {
                iqCaptureMeasurement.StoreRawdataToCaptureBuffer();
                UpdateStatusForCaptureBuffer();
            }
        }

        public void UpdateStatusForCaptureBuffer()
        {
            // True only for a non-null buffer with at least one element; a null buffer or a
            // zero-length buffer both give false.
            m_isCaptureBufferValid.Value = CaptureBuffer != null && CaptureBuffer.Length > 0;
        }

        /// <summary>
        /// Runs on every measurement swap. A null current measurement leaves everything unchanged.
        /// Otherwise the Climits result is reset to true, and the data source is enabled for
        /// IQ-capture measurements. For any other measurement the data source is forced to ADCData
        /// and disabled.
        /// </summary>
        private void MeasurementSwitched(object sender, EventArgs e)
        {
            if (CurrentMeasurement == null)
            {
                return;
            }
            m_calcClimitsFailResult.Value = true;
            IIQCaptureMeasurement iqCaptureMeasurement = this.CurrentMeasurement as IIQCaptureMeasurement;
            if (iqCaptureMeasurement != null)
            {
                // The returned value is kept as is, so a source chosen earlier survives a switch
                // between IQ-capture measurements.
                m_dataSource.Enabled = true;
                return;
            }

            // Non-capture measurements can only read ADC data, so the value is reset before the
            // parameter is locked.
            m_dataSource.Value = DataSourceSoapp.ADCData;
            m_dataSource.Enabled = false;
        }




        /// <summary>
        /// Creates the Climits and CDP calculators, then the data source enum with command and
        /// query both on FEED:DATA and FEED:SOURce as an alias. It also makes the capture-valid
        /// flag and the capture immediate action, the optimized atten enum and the NFE state with
        /// its SCPI and events. Next come the preselector center action and the mode parameter
        /// state factory, and finally the channel number factory.
        /// </summary>
        private void InitializeComponent()
        {
            //------- 课题 绿色指示灯 ----------
            m_calcClimitsFail = new CalcClimitsFail(this);
            m_calcClimitsFail.InitializeDataObject();

            //------- 课题 CDP ----------
            m_calcDataCompPeak = new CalcDataCompPeak(MAX_NUM_OF_TRACE_INDEX, true, this);
            //------- 课题 IQ Measure Capture ----------
            m_dataSource = new EnumParameter<DataSourceSoapp>(
                true
            )
            {
                Key = "DataSource",
                DefaultValue = DataSourceSoapp.ADCData,
                SaveRecallType = Agilent.SA.Serialize.SaveRecallType.ModeSetup
            };
            m_dataSource.Value = m_dataSource.DefaultValue;
            this.ScpiExtender.SetScpiCommand(m_dataSource, "[:SENSe]:FEED:DATA");
            this.ScpiExtender.SetScpiQuery(m_dataSource, "[:SENSe]:FEED:DATA");
            this.ScpiExtender.SetScpiAlias(m_dataSource, "[:SENSe]:FEED:SOURce", isSlaveSCPIControllable:true, isCustomerVisible:true);

            m_isCaptureBufferValid = new BooleanParameter
            {
                Key = "IsCaptureBufferValid",
                DefaultValue = false,
                SaveRecallType = Agilent.SA.Serialize.SaveRecallType.NotSaved
            };
            m_isCaptureBufferValid.Value = m_isCaptureBufferValid.DefaultValue;

            m_currentMeasToCaptureBuffer = new ImmediateAction();
            this.DataDictionary.Add("Current Meas To Capture Buffer", m_currentMeasToCaptureBuffer);
            this.ScpiExtender.SetImmediateActionCommand(m_currentMeasToCaptureBuffer, "[:SENSe]:FEED:DATA:STORe");
            this.ScpiExtender.SetImmediateActionCommand(m_currentMeasToCaptureBuffer, "[:SENSe]:FEED:SOURce:STORe");

            //开机和预置衰减数的范围
            m_optAttenMinClip = new EnumParameter<PowRfRangeOptCommandType>(
                true
            )
            {
                DefaultValue = PowRfRangeOptCommandType.Auto,
                DisabledErrorMessage = "",
                FormatProvider = null,
                Key = "Optimize Mechanical Atten Range",
                Value = PowRfRangeOptCommandType.Auto,
                WrapAround = true,
                SaveRecallType = Agilent.SA.Serialize.SaveRecallType.NotSaved
            };

            //local NFE state:使用State Factory创建
            m_noiseFloorExtension = NoiseReducStateFactory.CreateNfeState(false);
            NoiseReducStateFactory.AddNfeScpi(this.ScpiExtender, m_noiseFloorExtension, null);

            //2449 MPC:set Smpl Time to 20x 1/cf
            m_noiseReducParamEvents = new NoiseReducParamEvents(m_noiseFloorExtension, this.EventsManager);

            m_preselectorCenter = new ImmediateAction();
            this.DataDictionary.Add("Preselector Center", m_preselectorCenter);
            if (IoUtils.PreselScpiAvailable)
            {
                this.ScpiExtender.SetImmediateActionCommand(m_preselectorCenter, ScpiStrings.SensPowRfPcen);
            }

            using (StateFactoryManager sfm = new StateFactoryManager(this.DataDictionary, this.ScpiExtender))
            {
                sfm.Add(new DigitalCATVModeParamStateFactory(DataDictionary), true);
            }

            // 绝对数表通道数设置
            m_chanNumScpiUI = new DVBCommonStateFactory(this.DataDictionary);
        }

        /// <summary>
        /// Subscribes to dictionary preset and Radio Std changes; Dispose detaches both.
        /// </summary>
        private void InitializeEvents()
        {
            (DataDictionary as ISaveRecallable).Presetted += DataDictionary_Presetted;
            // SafeGet is used on the assumption that Radio Std is already in the dictionary from
            // InitializeComponent.
            IEnumParameter radioStd = DataDictionary.SafeGet<IEnumParameter>("Radio Std");
            radioStd.ValueChanged += OnRadioStd_ValueChanged;
        }

        /// <summary>
        /// Takes a copy of the system platform database, sets the mode's CF default and license
        /// flags in it, and subscribes to later license changes. Then it publishes the copy as this
        /// mode's PlatformDatabase.
        /// </summary>
        private void GetPlatformInformation()
        {
            // get SpecturanService
            ISystemDataService sysDataService = InstrumentServiceProvider.GetService<ISystemDataService>();

            // get the platform property
            Hashtable tmp = sysDataService.DataDictionary.SafeGet<Hashtable>("PlatformDatabase");

            // get the platform database
            m_platformDBItems = (Hashtable)tmp.Clone();

            // Written to the clone, so the system service's own table keeps its value.
            m_platformDBItems["CFDefault"] = 474000000.0;
            ILogicalLicenseHandler logicalLicenseHandler = LicenseHandlerHelper.GetLicenseHandler();
            // The license info may be null, and the null-conditional chain below then treats the
            // plugin as not licensed.
            ILogicalLicenseInfo info = logicalLicenseHandler.GetLicenseInfo("DigitalCATV");
            ILicenseState<DigitalCATVType> digitalCATVLicStates = info?.Property as ILicenseState<DigitalCATVType>;
            // The == true comparison turns a null result from the ?. chain into false.
            var somelic = new DigitalCATVLicenseUtils(digitalCATVLicStates?.IsLicensed(DigitalCATVType.SupportDigitalCATVPlugin)==true);
            // License flags are written only when info exists and its State is true; otherwise
            // this call leaves them unset.
            if (info != null && info.State)
            {
                CheckLicenses(info);
            }
            // Later license changes are routed to OnDigitalCATVLicenseStateChanged, which rewrites
            // the same two flags.
            logicalLicenseHandler.Subscribe("DigitalCATV", OnDigitalCATVLicenseStateChanged);

            // Stored after all edits so the dictionary receives the finished table.
            this.DataDictionary["PlatformDatabase"] = m_platformDBItems;
        }

        /// <summary>
        /// Computes the two license flags from the license states and stores them in the platform
        /// table. It may also change the Radio Std default, but never its current value.
        /// </summary>
        private void CheckLicenses(ILogicalLicenseInfo info)
        {
            ILicenseState<DigitalCATVType> digitalCATVLicStates = info?.Property as ILicenseState<DigitalCATVType>;
            // J.83A/C counts as licensed through either its own feature or the plugin feature;
            // J.83B has only its own feature.
            bool j83ACLicensed = 
                    (digitalCATVLicStates?.IsLicensed(DigitalCATVType.SupportJ83A) == true) ||
                    (digitalCATVLicStates?.IsLicensed(DigitalCATVType.SupportDigitalCATVPlugin)==true);
            bool j83BLicensed = digitalCATVLicStates?.IsLicensed(DigitalCATVType.SupportJ83B) == true;

            m_platformDBItems["DigitalCATVJ83ACLicense"] = j83ACLicensed;
            m_platformDBItems["DigitalCATVJ83BLicense"] = j83BLicensed;
            // A/C wins when both are licensed. For example, with only J83B licensed the default
            // becomes J83B. With neither licensed the default is not changed.
            if (j83ACLicensed)
            {
                IEnumParameter radioStd = DataDictionary.SafeGet<IEnumParameter>("Radio Std");
                radioStd.DefaultValue = DigitalCATVModeParamStateFactory.enumRadioStd.BQAMJ83AC;
            }
            else if (j83BLicensed)
            {
                IEnumParameter radioStd = DataDictionary.SafeGet<IEnumParameter>("Radio Std");
                radioStd.DefaultValue = DigitalCATVModeParamStateFactory.enumRadioStd.J83B;
            }
        }

        /// <summary>
        /// Creates two mode parameters and adds them to the dictionary under the same keys they
        /// carry.
        /// </summary>
        private void InitializeModeParams()
        {
		
            //86436A PDW 测试自动化的时候，Mintime减小到90秒，放开Periodic Timer Time Offset的范围 
            m_periodicTimerOffsetMUISave = new TimeParameter()
            {
                Accuracy = AccuracyFactory.Fixed(7),    // 700 00 00-> 7, 如果为86399秒就不用后面的配合改动。用户反映问题In Seconds在time存储位置时SaveRacall文件，
                                                        //在加载文件时会导致数据范围为（-10，10）外，导致精度降低，到表面看就会进位，如：时间输入60s->59.99999999988首先数据转换时候部分精度可能会丢失，所以为了SA本身的问题加上6个0，
                                                        //DA不能改为invariant，因为不能四舍五入，会多加上0.00000000001，DA的math有4，暂时没有修改
                AllowReentrantCalls = false,
                CustomerVisible = true,
                DefaultValue = 0,
                DisabledErrorMessage = "",
                DisplayName = "Offset",
                DynamicMax = null,
                DynamicMin = null,
                EntryQuantizer = null,
                FormatString = "{0:A7}s",
                Key = "Periodic Timer Offset MUI Save",
                MinValue = -10.0,
                MaxValue = 10.0,
                NanAllowed = false,
                Value = 0
            };

            //外部增益项
            m_extGainValueSelect = new EnumParameter<Types.ExtGain>()
            {
                Key = "ExternalGainValueSelection",
                DefaultValue = Types.ExtGain.Preamp,
                Value = Types.ExtGain.Preamp,
                SaveRecallType = Agilent.SA.Serialize.SaveRecallType.ModeSetup
            };

            // Dictionary keys match each parameter's Key, so both lookups and save/recall refer to
            // the same string.
            DataDictionary.Add("Periodic Timer Offset MUI Save", m_periodicTimerOffsetMUISave);
            DataDictionary.Add("ExternalGainValueSelection", m_extGainValueSelect);
        }

        /// <summary>
        /// Adds this mode's SCPI on top of the base tree: the INIT, pause and resume commands, the
        /// Y axis units, Climits and CDP nodes, and the MMEM captured node. It then adds the
        /// CHTable export/import nodes and the channel standard nodes.
        /// </summary>
        protected override void AddScpi(Keysight.Ccl.Api.UI.Scpi.ScpiTree theTree)
        {
            // Base nodes are added first; ConnectSpidermanExportImport later looks up MMEMory:LOAD
            // and MMEMory:STORe in ApplicationTree.
            base.AddScpi(theTree);
            AddInitPauResCommands(theTree);
            m_yAxisUnitStateFactory.AddSCPI(theTree);
            m_calcClimitsFail.AddScpi(theTree);
            m_calcDataCompPeak.AddScpi(theTree);
            this.m_tree = theTree;
            MmemCapturedScpiNode.AddScpiMmemCapturedNode(theTree);

            //76 MPC: Connect Spiderman Switchable Computation for MM file use
            ConnectSpidermanExportImport();
            m_chanNumScpiUI.ConnectSpidermanStandard(theTree);
        }

        /// <summary>
        /// Resets the Data Dictionary and input channel when the Mode is selected, and restores the factory defaults.
        /// </summary>
        protected override void DoStart()
        {
            // Each external gain entry is read through the indexer and cast with as, so a missing
            // or differently typed entry is skipped.
            IRelativeAmplitudeParameter extGainPreampParam = DataDictionary["ExtGainPreampDb"] as IRelativeAmplitudeParameter;
            if (extGainPreampParam != null)
            {
                // On every start, Preamp gain is the only external gain value left enabled; MS and
                // BTS are disabled.
                extGainPreampParam.Enabled = true;
            }

            IRelativeAmplitudeParameter extGainMsParam = DataDictionary["ExtGainMsDb"] as IRelativeAmplitudeParameter;
            if (extGainMsParam != null)
            {
                extGainMsParam.Enabled = false;
            }

            IRelativeAmplitudeParameter extGainBtsParam = DataDictionary["ExtGainBtsDb"] as IRelativeAmplitudeParameter;
            if (extGainBtsParam != null)
            {
                extGainBtsParam.Enabled = false;
            }
            
            IEnumParameter extGainSelParam = DataDictionary["ExtGainEnum"] as IEnumParameter;

            if (extGainSelParam != null)
            {
                // Both the shared ExtGainEnum selection and this mode's own selection are set to
                // Preamp so they agree.
                extGainSelParam.Value = ExtGain.Preamp;
            }

            m_extGainValueSelect.Value = Types.ExtGain.Preamp;

            //76 MPC: Couple parameters
            this.CoupleParameters();

            // Called last so the base start runs with the gain selection and coupling already in
            // place.
            base.DoStart();
        }

        #endregion
        #region private methods

        /// <summary>
        /// private void ConfParameterSharing()用于定义所有所需的共享info
        /// </summary>
        private void ConfParameterSharing()
        {
            // Each entry maps a dictionary key to the SCPI path used to share that state with
            // other modes. The table is handed to StateSharing.Configure at the end of this
            // method.
            this._sharingTable.Add("Center Frequency", new SharingInfo(ScpiStrings.SensFreqCent, null, true, true));
            this._sharingTable.Add("Center Frequency Step", new SharingInfo(ScpiStrings.SensFreqCentStep, null, true, true));
            this._sharingTable.Add("Center Frequency Step State", new SharingInfo(ScpiStrings.SensFreqCentStepAuto, null, true, true));
            // DVB channel number
            this._sharingTable.Add("DVB Channel Number", new SharingInfo(":DIAGnostic:FREQuency:CHANnel:NUMber", null, true, true));

            this._sharingTable.Add("DVB Channel Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe[:SELect]", null, true, true));
            this._sharingTable.Add("DVB Channel Number Step", new SharingInfo("[:SENSe]:FREQuency:CHANnel:STEP", null, true, true));

            this._sharingTable.Add("DVB NTSC-M Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe:MNTSc[:SELect]", null, true, true));
            this._sharingTable.Add("DVB NTSC-J Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe:JNTSc[:SELect]", null, true, true));
            this._sharingTable.Add("DVB NTSC-B Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe:BNTSc[:SELect]", null, true, true));
            this._sharingTable.Add("DVB Pal-M Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe:MPAL[:SELect]", null, true, true));
            this._sharingTable.Add("DVB Pal-I Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe:IPAL[:SELect]", null, true, true));
            this._sharingTable.Add("DVB Pal-B/G Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe:BPAL[:SELect]", null, true, true));
            this._sharingTable.Add("DVB Pal-D/K Table", new SharingInfo("[:SENSe]:FREQuency:CHANnel:TABLe:DPAL[:SELect]", null, true, true));
            //****************************
            // For trigger delay navigation
            //****************************
            //VideoTrigger (Internal 3)
            this._sharingTable.Add("Video Trigger Level", new SharingInfo(ScpiStrings.TrigSeqVidLev, null, true, true));            // Sweep Controls
            this._sharingTable.Add("Video Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqVidSlop, null, true, true));
            this._sharingTable.Add("Video Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqVidDel, null, true, true));
            this._sharingTable.Add("Video Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqVidDelStat, null, true, true));

            //LineTrigger (Internal 1)
            this._sharingTable.Add("Line Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqLineSlop, null, true, true));
            this._sharingTable.Add("Line Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqLineDel, null, true, true));
            this._sharingTable.Add("Line Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqLineDelStat, null, true, true));

            //External Trigger
            this._sharingTable.Add("External Array Trigger Level", new SharingInfo(ScpiStrings.TrigSeqExtLev, null, true, true));
            this._sharingTable.Add("External Array Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqExtSlop, null, true, true));
            this._sharingTable.Add("External Array Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqExtDel, null, true, true));
            this._sharingTable.Add("External Array Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqExtDelStat, null, true, true));
            this._sharingTable.Add("External Array Trigger Zero Span Delay Comp", new SharingInfo(ScpiStrings.TrigSeqExtDelComp, null, true, true));

            //RFBurst trigger
            this._sharingTable.Add("RFBurst Trigger Level Abs", new SharingInfo(ScpiStrings.TrigSeqRfbLevAbs, null, true, true));
            this._sharingTable.Add("RFBurst Trigger Level Type", new SharingInfo(ScpiStrings.TrigSeqRfbLevType, null, true, true));
            this._sharingTable.Add("RFBurst Trigger Level Rel", new SharingInfo(ScpiStrings.TrigSeqRfbLevRel, null, true, true));
            this._sharingTable.Add("RFBurst Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqRfbSlop, null, true, true));
            this._sharingTable.Add("RFBurst Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqRfbDel, null, true, true));
            this._sharingTable.Add("RFBurst Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqRfbDelStat, null, true, true));
            this._sharingTable.Add("RFBurst Trigger Zero Span Delay Comp", new SharingInfo(ScpiStrings.TrigSeqRfbDelComp, null, true, true));
            this._sharingTable.Add("RFBurst Trigger Freq Selectivity", new SharingInfo(ScpiStrings.TrigSeqRfbFselStat, null, true, true));

            //Periodic timer
            this._sharingTable.Add("Periodic Timer Period", new SharingInfo(ScpiStrings.TrigSeqFramPer, null, true, true));
            // Uses the shorter SharingInfo overload, with false and true after the SCPI path.
            this._sharingTable.Add("Periodic Timer Offset RUI", new SharingInfo(ScpiStrings.TrigSeqFramAdj, false, true));
            this._sharingTable.Add("Periodic Timer Offset MUI", new SharingInfo(ScpiStrings.TrigSeqFramOffs, null, true, true));
            this._sharingTable.Add("Periodic Timer Reset Offset Display", new SharingInfo(ScpiStrings.TrigSeqFramOffsDispRes, null, true, true));
            this._sharingTable.Add("Periodic Timer Sync Source", new SharingInfo(ScpiStrings.TrigSeqFramSync, null, true, true));
            this._sharingTable.Add("GateFrameSyncHoldoff", new SharingInfo(ScpiStrings.TrigSeqFramSyncHold, null, true, true));
            this._sharingTable.Add("GateFrameSyncHoldoffState", new SharingInfo(ScpiStrings.TrigSeqFramSyncHoldStat, null, true, true));

            this._sharingTable.Add("Periodic Timer Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqFramDel, null, true, true));
            this._sharingTable.Add("Periodic Timer Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqFramDelStat, null, true, true));

            // Automatic trigger
            this._sharingTable.Add("Automatic Trigger Time", new SharingInfo(ScpiStrings.TrigSeqAtrTime, null, true, true));
            this._sharingTable.Add("Automatic Trigger Time State", new SharingInfo(ScpiStrings.TrigSeqAtrStat, null, true, true));

            // Trigger holdoff
            this._sharingTable.Add("Trigger Holdoff", new SharingInfo(ScpiStrings.TrigSeqHold, null, true, true));
            this._sharingTable.Add("Trigger Holdoff State", new SharingInfo(ScpiStrings.TrigSeqHoldStat, null, true, true));

            //RF Burst Bandwidth
            this._sharingTable.Add("RFBurst Trigger Bandwidth", new SharingInfo(":TRIGger[:SEQuence]:RFBurst:PATH", null, true, true));
            this._sharingTable.Add("RFBurst Trigger Bandwidth Auto", new SharingInfo(":TRIGger[:SEQuence]:RFBurst:PATH:AUTO", null, true, true));

            //Periodic Timer RF Burst Bandwidth
            this._sharingTable.Add("Period Timer RfBurst Trigger Bandwidth", new SharingInfo(":TRIGger[:SEQuence]:FRAMe:PATH", null, true, true));
            this._sharingTable.Add("Period Timer RfBurst Trigger Bandwidth Auto", new SharingInfo(":TRIGger[:SEQuence]:FRAMe:PATH:AUTO", null, true, true));

            //Back Plane Trigger
            BackplaneTriggerParamSharing.AddSharingInfo(this._sharingTable);

            //Internal Trigger
            InternalTriggerParamSharing.AddSharingInfo(_sharingTable);

            //Stepped Buckets Trigger
            SteppedBucketsParamSharing.AddSharingInfo(this._sharingTable);

            //****************************
            // For input navigation
            //****************************
            this._sharingTable.Add("Mechanical Atten", new SharingInfo(IoUtils.AttenIsAvailable ? ScpiStrings.SensPowRfAtt : string.Empty, null, true, true));
            this._sharingTable.Add("Mechanical Atten Auto", new SharingInfo(IoUtils.AttenIsAvailable ? ScpiStrings.SensPowRfAttAuto : string.Empty, null, true, true));
            this._sharingTable.Add("Electrical Atten", new SharingInfo(IoUtils.AttenIsAvailable ? ScpiStrings.SensPowRfEatt : string.Empty, null, true, true));
            this._sharingTable.Add("Electrical Atten State", new SharingInfo(IoUtils.AttenIsAvailable ? ScpiStrings.SensPowRfEattStat : string.Empty, null, true, true));
            this._sharingTable.Add("Pre-Adjust Atten", new SharingInfo(ScpiStrings.SensPowRfRangOptAtt, null, true, true));
            this._sharingTable.Add("RF Input Range", new SharingInfo(IoUtils.AttenIsAvailable ? ScpiStrings.SensPowRfRangAuto : string.Empty, null, true, true));
            this._sharingTable.Add("Mechanical Atten Step Size", new SharingInfo(IoUtils.AttenIsAvailable ? ScpiStrings.SensPowRfAttStep : string.Empty, null, true, true));
            // Preamp and preselector entries use the same pattern, with an empty path when the
            // feature is unavailable.
            this._sharingTable.Add("Internal Preamp", new SharingInfo(IoUtils.InternalPreampAvailable ? ScpiStrings.SensPowRfGainStat : string.Empty, null, true, true));
            this._sharingTable.Add("Internal Preamp Band", new SharingInfo(IoUtils.InternalPreampAvailable ? ScpiStrings.SensPowRfGainBand : string.Empty, null, true, true));
            this._sharingTable.Add("Preselector Adjust", new SharingInfo(IoUtils.PreselScpiAvailable ? ScpiStrings.SensPowRfPadj : string.Empty, null, true, true));
            // IsBandZero is always shared with an empty SCPI path.
            this._sharingTable.Add("IsBandZero", new SharingInfo(string.Empty, null, true, true));
            this._sharingTable.Add("FrontEnd Gain", new SharingInfo(ScpiStrings.ServPowFeGain, null, true, true));
            this._sharingTable.Add("FrontEnd Gain Mode", new SharingInfo(ScpiStrings.ServPowFeGainMode, null, true, true));

            //Amplitude Ranging
            this._sharingTable.Add("RangeInDbm", new SharingInfo(IoUtils.RFInputPowerRangingAvailable ? ScpiStrings.SensPowRfRange : string.Empty, null, true, true));
            this._sharingTable.Add("Mixer Level Offset", new SharingInfo(IoUtils.RFInputPowerRangingAvailable ? ScpiStrings.SensPowRfRangeMixOffset : string.Empty, null, true, true));

            //Gate
            GateParamFactory.AddStateSharing(_sharingTable, true);

            //IQ
            this._sharingTable.Add("BBIQ Range Auto", new SharingInfo(ScpiStrings.SensVoltIqRangAuto, null, true, true));
            this._sharingTable.Add("BBIQ Range QSameAsI", new SharingInfo(ScpiStrings.SensVoltIqMirr, null, true, true));
            this._sharingTable.Add("BBIQ I Range", new SharingInfo(ScpiStrings.SensVoltIqIRangLev, null, true, true));
            this._sharingTable.Add("BBIQ Q Range", new SharingInfo(ScpiStrings.SensVoltIqQRangLev, null, true, true));
            this._sharingTable.Add("BBIQ Mag Trigger Level", new SharingInfo(ScpiStrings.TrigSeqIqmLev, null, true, true));
            this._sharingTable.Add("BBIQ Mag Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqIqmSlop, null, true, true));
            this._sharingTable.Add("BBIQ Mag Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqIqmDel, null, true, true));
            this._sharingTable.Add("BBIQ Mag Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqIqmDelStat, null, true, true));
            this._sharingTable.Add("BBIQ I Trigger Level", new SharingInfo(ScpiStrings.TrigSeqIdemLev, null, true, true));
            this._sharingTable.Add("BBIQ I Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqIdemSlop, null, true, true));
            this._sharingTable.Add("BBIQ I Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqIdemDel, null, true, true));
            this._sharingTable.Add("BBIQ I Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqIdemDelStat, null, true, true));
            this._sharingTable.Add("BBIQ Q Trigger Level", new SharingInfo(ScpiStrings.TrigSeqQdemLev, null, true, true));
            this._sharingTable.Add("BBIQ Q Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqQdemSlop, null, true, true));
            this._sharingTable.Add("BBIQ Q Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqQdemDel, null, true, true));
            this._sharingTable.Add("BBIQ Q Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqQdemDelStat, null, true, true));

            this._sharingTable.Add("BBIQ I Input Trigger Level", new SharingInfo(ScpiStrings.TrigSeqIinpLev, null, true, true));
            this._sharingTable.Add("BBIQ I Input Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqIinpSlop, null, true, true));
            this._sharingTable.Add("BBIQ I Input Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqIinpDel, null, true, true));
            this._sharingTable.Add("BBIQ I Input Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqIinpDelStat, null, true, true));
            this._sharingTable.Add("BBIQ Q Input Trigger Level", new SharingInfo(ScpiStrings.TrigSeqQinpLev, null, true, true));
            this._sharingTable.Add("BBIQ Q Input Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqQinpSlop, null, true, true));
            this._sharingTable.Add("BBIQ Q Input Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqQinpDel, null, true, true));
            this._sharingTable.Add("BBIQ Q Input Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqQinpDelStat, null, true, true));

            //---------------兼容86400/1730------------
            this._sharingTable.Add("BBIQ Aux Mag Trigger Level", new SharingInfo(ScpiStrings.TrigSeqAiqmLev, null, true, true));
            this._sharingTable.Add("BBIQ Aux Mag Trigger Slope", new SharingInfo(ScpiStrings.TrigSeqAiqmSlop, null, true, true));
            this._sharingTable.Add("BBIQ Aux Mag Trigger Delay", new SharingInfo(ScpiStrings.TrigSeqAiqmDel, null, true, true));
            this._sharingTable.Add("BBIQ Aux Mag Trigger Delay State", new SharingInfo(ScpiStrings.TrigSeqAiqmDelStat, null, true, true));
            this._sharingTable.Add("BBIQ Aux Mag Trigger CF", new SharingInfo(ScpiStrings.TrigSeqAiqmCent, null, true, true));
            this._sharingTable.Add("BBIQ Aux Mag Trigger BW", new SharingInfo(ScpiStrings.TrigSeqAiqmBand, null, true, true));

            //----microwave path/1740
            this._sharingTable.Add("Microwave Path Control", new SharingInfo(IoUtils.PreselScpiAvailable ? "[:SENSe]:POWer[:RF]:MW:PATH" : string.Empty, null, true, true));
            this._sharingTable.Add("Microwave Preselector Bypass BWC", new SharingInfo(IoUtils.PreselScpiAvailable ? "[:SENSe]:POWer[:RF]:MW:PRESelector[:STATe]" : string.Empty, null, true, true));

            // Called after every entry, including the helper-added trigger and gate entries, so
            // the whole table is configured at once.
            StateSharing.Configure(this, this._sharingTable);
        }

        /// <summary>
        /// After a preset, decides from PreampMaxFreq whether the internal preamp exists and sets
        /// the two preamp parameters accordingly.
        /// </summary>
        private void DataDictionary_Presetted(object sender, EventArgs e)
        {
            // The value is unboxed as double, so the platform table must hold it as a boxed
            // double.
            double preampFreqMax = (double)m_platformDBItems["PreampMaxFreq"];
            bool hwSupportInternalPreamp = true;
            // A maximum frequency of exactly 0 means no internal preamp.
            if (preampFreqMax == 0)
            {
                hwSupportInternalPreamp = false;
            }

            // Internal preamp parameters
            IBooleanParameter ptInternPre = this.m_data.SafeGet<IBooleanParameter>("Internal Preamp");
            IEnumParameter ptIntPreamBand = this.m_data.SafeGet<IEnumParameter>("Internal Preamp Band");

            if (hwSupportInternalPreamp == false)
            {
                // Without the preamp both parameters are disabled and given the English
                // installed-option message.
                ptInternPre.Enabled = false;
                ptIntPreamBand.Enabled = false;

                ptInternPre.DisabledErrorMessage = ApplicationResourceHelper.GetEnglishMessage(Agilent.SA.Application.ResourceCatalog.files.Common.CommonResources.InstalledOption_ErrorMessage);
                ptIntPreamBand.DisabledErrorMessage = ApplicationResourceHelper.GetEnglishMessage(Agilent.SA.Application.ResourceCatalog.files.Common.CommonResources.InstalledOption_ErrorMessage);
            }
            else
            {
                // With the preamp their Enabled state is left alone, and the message explains that
                // the current band prevents use.
                ptInternPre.DisabledErrorMessage = ApplicationResourceHelper.GetMessage(Agilent.SA.Application.ResourceCatalog.files.Common.CommonResources.NotAvalilableWithBandInEffect);
                ptIntPreamBand.DisabledErrorMessage = ApplicationResourceHelper.GetMessage(Agilent.SA.Application.ResourceCatalog.files.Common.CommonResources.NotAvalilableWithBandInEffect);
            }
        }

        /// <summary>
        /// Handles license changes. Arguments of any other type are ignored. Missing or inactive
        /// license info clears both flags; otherwise CheckLicenses recomputes them.
        /// </summary>
        private void OnDigitalCATVLicenseStateChanged(object sender, EventArgs e)
        {
            LogicalLicenseChangedEventArgs args = e as LogicalLicenseChangedEventArgs;
            if (args != null)
            {
                ILogicalLicenseInfo info = args.Info;
                if ((info != null) && info.State)
                {
                    CheckLicenses(info);
                }
                else
                {
                    // Both flags become false here, so later Radio Std changes are checked against
                    // no licenses.
                    m_platformDBItems["DigitalCATVJ83ACLicense"] = false;
                    m_platformDBItems["DigitalCATVJ83BLicense"] = false;
                }
            }
        }

        /// <summary>
        /// Rejects Radio Std values that need a missing license and posts an error when the message
        /// service is present.
        /// </summary>
        private void OnRadioStd_ValueChanged(object sender, EventArgs e)
        {
            IEnumParameter radioStdParm = DataDictionary.SafeGet<IEnumParameter>("Radio Std");
            // The flags are unboxed as bool, so both keys must have been written first.
            if (!(bool)m_platformDBItems["DigitalCATVJ83ACLicense"])
            {
                if (radioStdParm.Value.Equals(DigitalCATVModeParamStateFactory.enumRadioStd.BQAMJ83AC)
                    || radioStdParm.Value.Equals(DigitalCATVModeParamStateFactory.enumRadioStd.DVBC))
                {
                    // Example: with only J.83B licensed, selecting DVBC or BQAMJ83AC moves the
                    // value to J83B and posts "No license for J.83A/C".
                    radioStdParm.Value = DigitalCATVModeParamStateFactory.enumRadioStd.J83B;

                    //add ERROR log
                    IMessageService messageService = InstrumentServiceProvider.GetService<IMessageService>();
                    if (messageService != null)
                    {
                        messageService.PostErrorMsg(ScpiStatusNumber.DeviceSpecific_ldNoLicense_Erro, "No license for J.83A/C");
                    }
                }

            }
            // Checked after the A/C rule, so a value that was just changed to J83B is checked
            // again here.
            if (!(bool)m_platformDBItems["DigitalCATVJ83BLicense"])
            {
                if (radioStdParm.Value.Equals(DigitalCATVModeParamStateFactory.enumRadioStd.J83B))
                {
                    // Without a J.83B license, a J83B selection goes back to the parameter's
                    // previous value.
                    radioStdParm.Value = radioStdParm.PreviousValue;

                    //add ERROR log
                    IMessageService messageService = InstrumentServiceProvider.GetService<IMessageService>();
                    if (messageService != null)
                    {
                        messageService.PostErrorMsg(ScpiStatusNumber.DeviceSpecific_ldNoLicense_Erro, "No license for J.83B");
                    }
                }
            }
        }

        ///<summary>
        ///can not be called in application constructor, including AddATriggerSeqenceCategory()
        /// </summary>
        private void ConnectSpidermanExportImport()
        {
            // Only when disk access is allowed: adds a CHTable child under MMEMory:LOAD and
            // MMEMory:STORe. Each takes one required file name string and calls the Waveform
            // measurement's import or export method.
            if (LicenseUtil.IsDiskAccessAllowed)
            {
                // The load and store commands share this one string element, which holds the file
                // name for whichever command runs.
                StringDataElement stringParaVal = new StringDataElement(string.Empty);
                StringParameter fileParameter = new StringParameter(stringParaVal);
                fileParameter.IsOptional = false;
                CommandUIAction loadCmdUI = new CommandUIAction(new Action<string>(m_waveformMeasurement.DoImportFile), null, stringParaVal);
                ScpiCommand loadCmdNode = new ScpiCommand(new ScpiParameter[] { fileParameter }, loadCmdUI);

                // FindNode looks up the existing MMEMory nodes in the application tree, and the
                // new commands are attached there as children.
                var loadNode = this.ApplicationTree.FindNode("MMEMory:LOAD");
                loadNode.AddChild(new ScpiNode("CHTable", loadCmdNode, null));


                CommandUIAction storeCmdUI = new CommandUIAction(new Action<string>(m_waveformMeasurement.DoExportFile), null, stringParaVal);
                ScpiCommand storeCmdNode = new ScpiCommand(new ScpiParameter[] { fileParameter }, storeCmdUI);
                var storeNode = this.ApplicationTree.FindNode("MMEMory:STORe");
                storeNode.AddChild(new ScpiNode("CHTable", storeCmdNode, null));
            }
        }
        #endregion

        /// <summary>
        /// The capture buffer is released before the base resources.
        /// </summary>
        public override void ReleaseResources()
        {
            ReleaseCaptureBuffer();
            base.ReleaseResources();
        }

        /// <summary>
        /// Does nothing when no buffer is held.
        /// </summary>
        private void ReleaseCaptureBuffer()
        {
            if (this.CaptureBuffer != null)
            {
                this.CaptureBuffer.Dispose();
                // Setting the buffer to null after Dispose makes a repeat release a no-op, and
                // the status update then marks the buffer invalid.
                this.CaptureBuffer = null;
                UpdateStatusForCaptureBuffer();
            }
        }

        /// <summary>
        /// Event handlers are detached only when disposing and only if the dictionary exists. The
        /// capture buffer is released on both paths, before base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                //SPE-1386, the Dispose is invoked before Initialize is called.
                this.MeasurementSwappedEvent -= MeasurementSwitched;
                if (this.DataDictionary != null)
                {
                    (this.DataDictionary as ISaveRecallable).Presetted -= DataDictionary_Presetted;
                    // Uses the indexer with as rather than SafeGet, so a missing Radio Std entry
                    // simply skips the unsubscribe.
                    IEnumParameter radioStd = this.DataDictionary["Radio Std"] as IEnumParameter;
                    if (radioStd != null)
                        radioStd.ValueChanged -= OnRadioStd_ValueChanged;
                }
            }
            ReleaseCaptureBuffer();
            base.Dispose(disposing);
        }
    }
}
