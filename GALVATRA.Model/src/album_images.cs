/*
 * Maps one row of the album_images table onto an Entity from MySoft.Data, with amid serving as
 * both identity and primary key. Column descriptors live as statics in the nested _ class, and the
 * properties, the reader-based loader and the column and value arrays all refer to them. Setters
 * report every change to the base class before writing the backing field, while loading from a
 * reader writes the fields directly. The base class receives the table name, the key and identity
 * columns, and index-aligned arrays of columns and values. Equality is by object reference only.
 */
using System;
using System.Data;
using MySoft.Data;

namespace GALVATRA.Model
{
	[Serializable]
	public class album_images : Entity
	{
		#region Model

		/// <summary>
		/// Object property name define class
		/// </summary>
		public class _
		{
			/// <summary>
			/// All nine descriptors are shared statics; each string must equal its column name,
			/// because setters, SetValues and the override methods all reach columns through these
			/// objects.
			/// </summary>
			public static AllField All = new AllField<album_images>();
			
			/// <summary>
			/// 相册id
			/// </summary>
			public static Field amid = new Field<album_images>("amid");

			/// <summary>
			/// 父id
			/// </summary>
			public static Field pid = new Field<album_images>("pid");

			/// <summary>
			/// 语言版本
			/// </summary>
			public static Field lng = new Field<album_images>("lng");

			/// <summary>
			/// 标题
			/// </summary>
			public static Field title = new Field<album_images>("title");

			/// <summary>
			/// 内容
			/// </summary>
			public static Field content = new Field<album_images>("content");

			/// <summary>
			/// 图片
			/// </summary>
			public static Field pic = new Field<album_images>("pic");

			/// <summary>
			/// 时间
			/// </summary>
			public static Field addtime = new Field<album_images>("addtime");

			/// <summary>
			/// 整体布局排序值
			/// </summary>
			public static Field isclass = new Field<album_images>("isclass");

			/// <summary>
			/// 是否推荐
			/// </summary>
			public static Field istop = new Field<album_images>("istop");

		}
		#endregion
		#region Variables
		
		/// <summary>
		/// 相册id
		/// </summary>
		protected int _amid;

		/// <summary>
		/// 父id
		/// </summary>
		protected int? _pid;

		/// <summary>
		/// 语言版本
		/// </summary>
		protected string _lng;

		/// <summary>
		/// 标题
		/// </summary>
		protected string _title;

		/// <summary>
		/// 内容
		/// </summary>
		protected string _content;

		/// <summary>
		/// 图片
		/// </summary>
		protected string _pic;

		/// <summary>
		/// 时间
		/// </summary>
		protected DateTime? _addtime;

		/// <summary>
		/// 整体布局排序值
		/// </summary>
		protected int? _isclass;

		/// <summary>
		/// 是否推荐
		/// </summary>
		protected int? _istop;

		#endregion

		#region Method
		
		/// <summary>
		/// 相册id
		/// </summary>
		public int amid
		{
			set
			{
				// Even the key column goes through change reporting; because this call runs first,
				// this._amid is still the old value, so moving amid from 12 to 15 reports 12 and
				// 15.
				OnPropertyValueChange(_.amid, this._amid, value);
				this._amid = value;
			}
			get { return this._amid; }
		}
		
		/// <summary>
		/// 父id
		/// </summary>
		public int? pid
		{
			set
			{
				OnPropertyValueChange(_.pid, this._pid, value);
				this._pid = value;
			}
			get { return this._pid; }
		}
		
		/// <summary>
		/// 语言版本
		/// </summary>
		public string lng
		{
			set
			{
				OnPropertyValueChange(_.lng, this._lng, value);
				this._lng = value;
			}
			get { return this._lng; }
		}
		
		/// <summary>
		/// 标题
		/// </summary>
		public string title
		{
			set
			{
				OnPropertyValueChange(_.title, this._title, value);
				this._title = value;
			}
			get { return this._title; }
		}
		
		/// <summary>
		/// 内容
		/// </summary>
		public string content
		{
			set
			{
				OnPropertyValueChange(_.content, this._content, value);
				this._content = value;
			}
			get { return this._content; }
		}
		
		/// <summary>
		/// 图片
		/// </summary>
		public string pic
		{
			set
			{
				OnPropertyValueChange(_.pic, this._pic, value);
				this._pic = value;
			}
			get { return this._pic; }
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
		
		/// <summary>
		/// 整体布局排序值
		/// </summary>
		public int? isclass
		{
			set
			{
				OnPropertyValueChange(_.isclass, this._isclass, value);
				this._isclass = value;
			}
			get { return this._isclass; }
		}
		
		/// <summary>
		/// 是否推荐
		/// </summary>
		public int? istop
		{
			set
			{
				OnPropertyValueChange(_.istop, this._istop, value);
				this._istop = value;
			}
			get { return this._istop; }
		}

		#endregion

		#region Override Method
		/// <summary>
		/// Returns a Table associated with the type entity.
		/// </summary>
		protected override Table GetTable()
		{
			return new Table<album_images>("album_images");
		}

		/// <summary>
		/// Returns a Field associated with the column identity.
		/// </summary>
		protected override Field GetIdentityField()
		{
			// Here amid is the identity field and the only key, whereas album_file has a column of
			// the same name as a nullable ordinary column.
			return _.amid;
		}

		/// <summary>
		/// Returns a Field array associated with the names of columns primarykeys.
		/// </summary>
		protected override Field[] GetPrimaryKeyFields()
		{
			return new Field[]{
				_.amid};
		}

		/// <summary>
		/// Returns a Field array associated with the names of columns fields.
		/// </summary>
		protected override Field[] GetFields()
		{
			// Order must match GetValues entry for entry, so index 2 is lng in both arrays and
			// index 8 is istop; inserting a column in one array only would pair every later column
			// with the wrong value.
			return new Field[]{
				_.amid,
				_.pid,
				_.lng,
				_.title,
				_.content,
				_.pic,
				_.addtime,
				_.isclass,
				_.istop};
		}

		/// <summary>
		/// Returns a object array associated with the names of columns values.
		/// </summary>
		protected override object[] GetValues()
		{
			// Boxing turns an empty int? or DateTime? into a null reference, so an unset _pid is
			// handed over as null, while the non-nullable _amid is handed over as 0 when it has
			// never been set.
			return new object[]{
				this._amid,
				this._pid,
				this._lng,
				this._title,
				this._content,
				this._pic,
				this._addtime,
				this._isclass,
				this._istop};
		}

		/// <summary>
		/// Gets Values from a DbReader.
		/// </summary>
		protected override void SetValues(IRowReader reader)
		{
			// Columns that are NULL in the row are skipped and keep the field's prior value, 0 for
			// _amid and null for the rest on a new instance; because the fields are written
			// directly, no change reports are raised while loading.
			if (!reader.IsDBNull(_.amid)) this._amid = reader.GetInt32(_.amid);
			if (!reader.IsDBNull(_.pid)) this._pid = reader.GetInt32(_.pid);
			if (!reader.IsDBNull(_.lng)) this._lng = reader.GetString(_.lng);
			if (!reader.IsDBNull(_.title)) this._title = reader.GetString(_.title);
			if (!reader.IsDBNull(_.content)) this._content = reader.GetString(_.content);
			if (!reader.IsDBNull(_.pic)) this._pic = reader.GetString(_.pic);
			if (!reader.IsDBNull(_.addtime)) this._addtime = reader.GetDateTime(_.addtime);
			if (!reader.IsDBNull(_.isclass)) this._isclass = reader.GetInt32(_.isclass);
			if (!reader.IsDBNull(_.istop)) this._istop = reader.GetInt32(_.istop);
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
			// Any album_images or subclass instance gets past the type check, yet only the same
			// reference returns true, so separate copies of one row never compare equal.
			if(!typeof(album_images).IsAssignableFrom(obj.GetType())) return false;
			if((object)this == obj) return true;
			return false;
		}

		#endregion
	}
}
