using System;
using System.Collections.Generic;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.MetaData.Domain.Inspire
{
    /// <summary>
    ///   Meta-data representation.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InspireFile : MetaFile
    {
        #region Instance Variables
        /// <summary>
        /// Only members marked DataMember take part in data-contract serialization. None of the
        /// properties declared in this class carry it, so only the inherited Id, Path, Source and
        /// Size do.
        /// </summary>
        private double _minX;
        private double _maxX;
        private double _minY;
        private double _maxY;
        private string _project;
        private DateTime _dateIni;
        private DateTime _dateEnd;
        private IList<ParameterUnits> _parameters;
        private string _createdBy;
        private DateTime _dtCreate;
        private string _titleMetaData;
        private string _resume;
        private string _figure;
        private string _entityName;
        private string _dataType;
        private string _categoryFocus;
        private string _geographicalArea;
        private string _keywords;
        private string _kindOfSpatialRepresentation;
        private string _descriptionFormat;
        private string _formatVersion;
        private string _datumAltimetric;
        private string _limitingTheUsesDescription;
        private LimitingTheUses _limitingTheUse;
        #endregion Instance Variables

        #region Initialization and Finalization
        /// <summary>
        ///   The constructor.
        /// </summary>
        public InspireFile() : base()
        {
            // This calls the virtual Parameters setter, so an override in a subclass runs before
            // that subclass's constructor body. After construction the list is empty, not null.
            this.Parameters = new List<ParameterUnits>();
        }
        #endregion Initialization and Finalization
  
        #region Public Properties

        /// <summary>
        /// Minor coordenate X
        /// </summary>
        public virtual double MinX
        {
            // The four extent values are stored exactly as given. Nothing keeps MinX <= MaxX or
            // MinY <= MaxY, so a swapped pair is kept as is.
            get { return _minX; }
            set { _minX = value; }
        }

        /// <summary>
        /// Major coordenate X
        /// </summary>        
        public virtual double MaxX
        {
            get { return _maxX; }
            set { _maxX = value; }
        }
        
        /// <summary>
        /// Minor coordenate Y
        /// </summary>
        public virtual double MinY
        {
            get { return _minY; }
            set { _minY = value; }
        }
        
        /// <summary>
        /// Major coordenate Y
        /// </summary>        
        public virtual double MaxY
        {
            get { return _maxY; }
            set { _maxY = value; }
        }

        /// <summary>
        /// Project in MOHID Studio that contains this file
        /// </summary>        
        public virtual string Project
        {
            get { return _project; }
            set { _project = value; }
        }

        /// <summary>
        /// Initial date representing the begin of temporal validation of this partition, all model data
        /// </summary>                
        public virtual DateTime DateIni
        {
            // Unset dates read DateTime.MinValue. Nothing checks that DateIni comes before
            // DateEnd.
            get { return _dateIni; }
            set { _dateIni = value; }
        }

        /// <summary>
        /// Ending date representing the end of temporal validation of this partition, all model data
        /// </summary>                
        public virtual DateTime DateEnd
        {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }

        /// <summary>
        /// List<T> with parameters over time of this file
        /// </summary>
        public virtual IList<ParameterUnits> Parameters
        {
            // The setter accepts any list, including null, and replaces the one created in the
            // constructor.
            get { return _parameters; }
            set { _parameters = value; }
        }

        /// <summary>
        /// User that created this Inspire model / file
        /// </summary>                
        public virtual string CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }

        /// <summary>
        /// Created Date
        /// </summary>        
        public virtual DateTime DtCreate
        {
            // DtCreate is never filled in automatically; it stays DateTime.MinValue unless a
            // caller sets it.
            get { return _dtCreate; }
            set { _dtCreate = value; }
        }

        /// <summary>
        /// Title for this Inspire oriented metadata
        /// </summary>
        public virtual string TitleMetadata
        {
            get { return _titleMetaData; }
            set { _titleMetaData = value; }
        }

        /// <summary>
        /// Abstract for this dataset
        /// </summary>
        public virtual string Resume
        {
            get { return _resume; }
            set { _resume = value; }
        }

        /// <summary>
        /// B64 image to be displayed when browsing metadata information of this dataset
        /// </summary>
        public virtual string Figure
        {
            get { return _figure; }
            set { _figure = value; }
        }

        /// <summary>
        /// Name of the Entity (model) that originated these data
        /// </summary>
        public virtual string EntityName
        {
            get { return _entityName; }
            set { _entityName = value; }
        }

        /// <summary>
        /// Data type: primary, model, simulation, observation, etc.
        /// </summary>
        public virtual string DataType
        {
            // The values named in the comments on this and the following string properties are not
            // enforced. Any string, including null or empty, is accepted.
            get { return _dataType; }
            set { _dataType = value; }
        }

        /// <summary>
        /// Area focus for this specific dataset
        /// </summary>
        public virtual string CategoryFocus
        {
            get { return _categoryFocus; }
            set { _categoryFocus = value; }
        }

        /// <summary>
        /// Typology of the Geographical Area, could be hierarchically ranked
        /// Values: Country,Continent,Mass ocean,register coordenates,local name,landmark,custom
        /// Related to the Element inspire "Geographic location"
        /// </summary>
        public virtual string GeographicalArea
        {
            get { return _geographicalArea; }
            set { _geographicalArea = value; }
        }

        /// <summary>
        /// keywords for this data
        /// </summary>
        public virtual string Keywords
        {
            get { return _keywords; }
            set { _keywords = value; }
        }

        /// <summary>
        /// Format of the Spatial representation
        /// Values: vector, grid, <<custom>>
        /// Related to the Element inspire "Kind of spatial representation"
        /// </summary>
        public virtual string KindOfSpatialRepresentation
        {
            get { return _kindOfSpatialRepresentation; }
            set { _kindOfSpatialRepresentation = value; }
        }

        /// <summary>
        /// Basic description format field
        /// Values: HDF5, NETCDF, XLSX, SHAPEFILE, TXT, custom
        /// Related to the Element inspire "Format name"
        /// </summary>
        public virtual string DescriptionFormat
        {
            get { return _descriptionFormat; }
            set { _descriptionFormat = value; }
        }

        /// <summary>
        /// Version of the describred format
        /// Related to the Element inspire "Date of publication"
        /// </summary>
        public virtual string FormatVersion
        {
            get { return _formatVersion; }
            set { _formatVersion = value; }
        }

        /// <summary>
        /// Definition of the Datum and Zeor level reference
        /// Values: MSM, land level, [custom]
        /// RElated to the Element inspire "Vertical datum"
        /// </summary>
        public virtual string DatumAltimetric
        {
            get { return _datumAltimetric; }
            set { _datumAltimetric = value; }
        }

        /// <summary>
        /// Text description that is shown with the LimitingTheUse
        /// </summary>
        public virtual string LimitingTheUsesDescription
        {
            // This text is independent of LimitingTheUse. Changing one never updates the other.
            get { return _limitingTheUsesDescription; }
            set { _limitingTheUsesDescription = value; }
        }

        /// <summary>
        /// Use or Limitation definition
        /// Values: Project, Galretor, Public
        /// Related to the Element inspire "Limitation on Public access" and "Conditions applicable to access and use"
        /// </summary>
        public virtual LimitingTheUses LimitingTheUse
        {
            // An unset LimitingTheUse reads Project, because enum fields default to 0 and Project
            // is the first member.
            get { return _limitingTheUse; }
            set { _limitingTheUse = value; }
        }

        #endregion Public Properties

        /// <summary>
        /// Member order fixes the underlying numbers: Project 0, Galretor 1, Public 2. Reordering
        /// members changes both those numbers and the default.
        /// </summary>
        public enum LimitingTheUses
        {
            Project,
            Galretor,
            Public
        }
    }
}
