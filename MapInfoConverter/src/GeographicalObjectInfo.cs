/*
 * Holds one map object's geometry and display settings: its point array, pen colour, line width,
 * opacity and selection flag, plus name, label, comment, code and a data string meant for SQLite.
 */
using System;
using System.Runtime.CompilerServices;
using System.Drawing;
namespace MapInfoConverter
{
	public class GeographicalObjectInfo
	{
		/// <summary>
		/// Defaults are opacity 104, line width 1, not selected and an empty SQLiteDataStr; Points,
		/// Name, Label and Coment stay null until set.
		/// </summary>
		internal GeographicalObjectInfo()
		{
			this.Opacity = 104;
			this.LineWidth = 1;
			// Starts at -1: no further sections follow this object.
			this.DependentObject = -1;
			this.IsSelected = false;
			this.SQLiteDataStr = "";
		}

		internal MapInfoConverter.PointDouble[] Points;

		internal int DependentObject;

		internal bool IsSelected;

		internal int LineWidth;

		internal int Opacity;

		private string _Name;

		private string _Label;

		private string _Coment;

		private int _Code;

		private Color _pencolor;

		private string _SQLiteDataStr;

		public string Name
		{
			get
			{
				return this._Name;
			}
			set
			{
				this._Name = value;
			}
		}

		public string Label
		{
			get
			{
				return this._Label;
			}
			set
			{
				this._Label = value;
			}
		}

		public string Coment
		{
			get
			{
				return this._Coment;
			}
			set
			{
				this._Coment = value;
			}
		}

		public int Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				this._Code = value;
			}
		}

		public Color pencolor
		{
			get
			{
				return this._pencolor;
			}
			set
			{
				this._pencolor = value;
			}
		}

		public string SQLiteDataStr
		{
			get
			{
				return this._SQLiteDataStr;
			}
			set
			{
				this._SQLiteDataStr = value;
			}
		}
	}
}
