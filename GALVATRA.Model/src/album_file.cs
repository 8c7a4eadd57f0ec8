/*
 * Maps one row of the album_file table onto an object that the MySoft.Data Entity base class can
 * load and write back. The nested _ class holds one static Field descriptor per column, and every
 * other member works through those descriptors. Each property setter reports the old and new value
 * before storing it. SetValues fills the protected fields from a row reader, and GetFields and
 * GetValues hand the base class two parallel arrays of columns and current values. afid is both
 * the identity field and the only primary key, and two instances are equal only when they are the
 * same object.
 */
using System;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
	[Serializable]
	public class album_file : Entity
	{
		#region Model

		/// <summary>
		/// Object property name define class
		/// </summary>
		public class _
		{
			/// <summary>
			/// These descriptors are created once, when _ is first used, and every album_file
			/// instance shares them; each string must match the database column name, because
			/// setters, SetValues and the override methods all find columns through these objects.
			/// </summary>
			public static AllField All = new AllField<album_file>();
			
			/// <summary>
			/// 图片id
			/// </summary>
			public static Field afid = new Field<album_file>("afid");

			/// <summary>
			/// 相册id
			/// </summary>
			public static Field amid = new Field<album_file>("amid");

			/// <summary>
			/// 属性类别id
			/// </summary>
			public static Field fiid = new Field<album_file>("fiid");

			/// <summary>
			/// 标题
			/// </summary>
			public static Field filetitle = new Field<album_file>("filetitle");

			/// <summary>
			/// 说明
			/// </summary>
			public static Field filedes = new Field<album_file>("filedes");

			/// <summary>
			/// 文件名
			/// </summary>
			public static Field filename = new Field<album_file>("filename");

			/// <summary>
			/// 路径
			/// </summary>
			public static Field filepath = new Field<album_file>("filepath");

			/// <summary>
			/// 是否为宽图
			/// </summary>
			public static Field iswidth = new Field<album_file>("iswidth");

			/// <summary>
			/// 时间
			/// </summary>
			public static Field addtime = new Field<album_file>("addtime");

		}
		#endregion
		#region Variables
		
		/// <summary>
		/// 图片id
		/// </summary>
		protected int _afid;

		/// <summary>
		/// 相册id
		/// </summary>
		protected int? _amid;

		/// <summary>
		/// 属性类别id
		/// </summary>
		protected int? _fiid;

		/// <summary>
		/// 标题
		/// </summary>
		protected string _filetitle;

		/// <summary>
		/// 说明
		/// </summary>
		protected string _filedes;

		/// <summary>
		/// 文件名
		/// </summary>
		protected string _filename;

		/// <summary>
		/// 路径
		/// </summary>
		protected string _filepath;

		/// <summary>
		/// 是否为宽图
		/// </summary>
		protected int? _iswidth;

		/// <summary>
		/// 时间
		/// </summary>
		protected DateTime? _addtime;

		#endregion

		#region Method
		
		/// <summary>
		/// 图片id
		/// </summary>
		public int afid
		{
			set
			{
				// The report comes before the assignment, so this._afid still holds the previous
				// value; if the lines were swapped, changing afid from 3 to 7 would pass 7 as both
				// the old and the new value.
				OnPropertyValueChange(_.afid, this._afid, value);
				this._afid = value;
			}
			get { return this._afid; }
		}
		
		/// <summary>
		/// 相册id
		/// </summary>
		public int? amid
		{
			set
			{
				OnPropertyValueChange(_.amid, this._amid, value);
				this._amid = value;
			}
			get { return this._amid; }
		}
		
		/// <summary>
		/// 属性类别id
		/// </summary>
		public int? fiid
		{
			set
			{
				OnPropertyValueChange(_.fiid, this._fiid, value);
				this._fiid = value;
			}
			get { return this._fiid; }
		}
		
		/// <summary>
		/// 标题
		/// </summary>
		public string filetitle
		{
			set
			{
				OnPropertyValueChange(_.filetitle, this._filetitle, value);
				this._filetitle = value;
			}
			get { return this._filetitle; }
		}
		
		/// <summary>
		/// 说明
		/// </summary>
		public string filedes
		{
			set
			{
				OnPropertyValueChange(_.filedes, this._filedes, value);
				this._filedes = value;
			}
			get { return this._filedes; }
		}
		
		/// <summary>
		/// 文件名
		/// </summary>
		public string filename
		{
			set
			{
				OnPropertyValueChange(_.filename, this._filename, value);
				this._filename = value;
			}
			get { return this._filename; }
		}
		
		/// <summary>
		/// 路径
		/// </summary>
		public string filepath
		{
			set
			{
				OnPropertyValueChange(_.filepath, this._filepath, value);
				this._filepath = value;
			}
			get { return this._filepath; }
		}
		
		/// <summary>
		/// 是否为宽图
		/// </summary>
		public int? iswidth
		{
			set
			{
				OnPropertyValueChange(_.iswidth, this._iswidth, value);
				this._iswidth = value;
			}
			get { return this._iswidth; }
		}
		
		/// <summary>
		/// 时间
		/// </summary>
		public DateTime? addtime
		{
			set
			{
				OnPropertyValueChange(_.addtime, this._addtime, value);
				this._addtime = value;
			}
			get { return this._addtime; }
		}

		#endregion

		#region Override Method
		/// <summary>
		/// Returns a Table associated with the type entity.
		/// </summary>
		protected override Table GetTable()
		{
			return new Table<album_file>("album_file");
		}

		/// <summary>
		/// Returns a Field associated with the column identity.
		/// </summary>
		protected override Field GetIdentityField()
		{
			// The same afid descriptor is returned here as the identity and below as the sole
			// primary key, so rows are keyed on that one column.
			return _.afid;
		}

		/// <summary>
		/// Returns a Field array associated with the names of columns primarykeys.
		/// </summary>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[]{
				_.afid};
		}

		/// <summary>
		/// Returns a Field array associated with the names of columns fields.
		/// </summary>
		protected override Field[] GetFields()
		{
			// Position i in this array must name the column whose value sits at position i in
			// GetValues, so index 5 is filename in both; a new column needs a descriptor in _ and
			// an entry at the same index in both methods.
			return new Field[]{
				_.afid,
				_.amid,
				_.fiid,
				_.filetitle,
				_.filedes,
				_.filename,
				_.filepath,
				_.iswidth,
				_.addtime};
		}

		/// <summary>
		/// Returns a object array associated with the names of columns values.
		/// </summary>
		protected override object[] GetValues()
		{
			// Nullable fields box to a null reference when empty and to a plain int or DateTime
			// otherwise, so a never-set _amid is handed over as null while _afid, a non-nullable
			// int, is handed over as 0.
			return new object[]{
				this._afid,
				this._amid,
				this._fiid,
				this._filetitle,
				this._filedes,
				this._filename,
				this._filepath,
				this._iswidth,
				this._addtime};
		}

		/// <summary>
		/// Gets Values from a DbReader.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			// A NULL column is skipped, so the field keeps what it already held: 0 for _afid and
			// null for the others on a fresh instance; these lines write the backing fields
			// directly, so loading a row reports no property changes.
			if (!reader.IsDBNull(_.afid)) this._afid = reader.GetInt32(_.afid);
			if (!reader.IsDBNull(_.amid)) this._amid = reader.GetInt32(_.amid);
			if (!reader.IsDBNull(_.fiid)) this._fiid = reader.GetInt32(_.fiid);
			if (!reader.IsDBNull(_.filetitle)) this._filetitle = reader.GetString(_.filetitle);
			if (!reader.IsDBNull(_.filedes)) this._filedes = reader.GetString(_.filedes);
			if (!reader.IsDBNull(_.filename)) this._filename = reader.GetString(_.filename);
			if (!reader.IsDBNull(_.filepath)) this._filepath = reader.GetString(_.filepath);
			if (!reader.IsDBNull(_.iswidth)) this._iswidth = reader.GetInt32(_.iswidth);
			if (!reader.IsDBNull(_.addtime)) this._addtime = reader.GetDateTime(_.addtime);
		}
		
		/// <summary>
		/// Serves as a hash function for a particular type.
		/// <remarks>
		/// A hash code for the current <see cref="Object"/>.
		/// </remarks>
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Determines whether the specified Object is equal to the current Object.
		/// </summary>
		/// <param name="obj">The System.Object to compare with the current Object.</param>
		/// <returns>
		/// true if the specified Object is equal to the current Object; otherwise, false.
		/// </returns>
		public override bool Equals(object obj)
		{
			if((object)obj == null) return false;
			// An album_file or any subclass passes this type check, but it is still unequal unless
			// the next line finds the very same reference, so two instances read from the same row
			// compare unequal.
			if(!typeof(album_file).IsAssignableFrom(obj.GetType())) return false;
			if((object)this == obj) return true;
			return false;
		}

		#endregion
	}
}
