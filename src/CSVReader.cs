/*
 * Parses comma-separated text into rows of string cells and answers lookups by position, by
 * searching for a cell's text, or by splitting one cell into its own comma-separated values. Read
 * must run first; it clears earlier data.
 */
using System;
using System.Collections.Generic;

namespace FitGen {
	class CSVReader {
		public int Rows { get { return cells.Count; } }

		private List<List<string>> cells = new List<List<string>>();

		public CSVReader() {}

		/// <summary>
		/// Double quotes toggle quoting and are dropped, so commas and line breaks inside quotes
		/// stay in the cell. An unquoted line break stores a cell only if non-empty and a row only
		/// if it has cells, so blank lines and the \n of \r\n add nothing, and a trailing empty
		/// cell is lost: "a,\n" gives ["a"].
		/// </summary>
		public void Read(string text) {
			List<string> row = new List<string>();
			string cell = "";
			bool isQuoted = false;
			cells.Clear();
			for(int i = 0; i < text.Length; i++) {
				char ch = text[i];
				switch(ch) {
				case '\n':
				case '\r':
					if(isQuoted)
						cell += ch.ToString();
					else {
						if(cell.Length > 0) {
							row.Add(cell);
							cell = "";
						}
						if(row.Count > 0) {
							cells.Add(row);
							row = new List<string>();
						}
					}
					break;
				case '"':
					isQuoted = !isQuoted;
					break;
				case ',':
					if(isQuoted)
						cell += ch.ToString();
					else {
						row.Add(cell);
						cell = "";
					}
					break;
				default:
					cell += ch.ToString();
					break;
				}
			}
			if(cell.Length > 0)
				row.Add(cell);
			if(row.Count > 0)
				cells.Add(row);
		}
		public List<string> GetRow(int row) {
			if(row >= 0 && row < Rows)
				return cells[row];
			return null;
		}
		/// <summary>
		/// Returns "" instead of throwing when the row or column lies past the end, so short rows
		/// read as empty.
		/// </summary>
		public string Get(int row, int column) {
			if(row >= cells.Count)
				return "";
			if(column >= cells[row].Count)
				return "";
			return cells[row][column];
		}
		/// <summary>
		/// Picks one comma-separated part of a cell, skipping line breaks: for "a,b\nc" index 1
		/// gives "bc", and an index past the last comma gives "".
		/// </summary>
		public string Get(int row, int column, int valueIndex) {
			string value = Get(row, column);
			string newValue = "";
			foreach(char ch in value) {
				if(ch == ',') {
					if(valueIndex <= 0)
						break;
					valueIndex--;
					continue;
				} else if(ch == '\n' || ch == '\r')
					continue;
				else if(valueIndex == 0)
					newValue += ch.ToString();
			}
			return newValue;
		}
		public int GetNumValues(int row, int column) {
			string value = Get(row, column);
			if(String.IsNullOrWhiteSpace(value))
				return 0;
			int count = 1;
			foreach(char ch in value)
				if(ch == ',')
					count++;
			return count;
		}
		public void Find(string name, out int row, out int column) {
			for(row = 0; row < cells.Count; row++) {
				for(column = 0; column < cells[row].Count; column++)
					if(cells[row][column] == name)
						return;
			}
			row = -1;
			column = -1;
		}
		public int FindRow(string name) { return FindRow(name, 0); }
		public int FindRow(string name, int col) {
			for(int i = 0; i < cells.Count; i++)
				if(col < cells[i].Count && cells[i][col] == name)
					return i;
			return -1;
		}
		public int FindCol(string name) { return FindCol(name, 0); }
		public int FindCol(string name, int row) {
			if(row < cells.Count)
				for(int i = 0; i < cells[row].Count; i++)
					if(cells[row][i] == name)
						return i;
			return -1;
		}
		public List<int> GetNonEmptyRows(int column) {
			List<int> rows = new List<int>();
			for(int i = 0; i < cells.Count; i++)
				if(column < cells[i].Count && cells[i][column] != "")
					rows.Add(i);
			return rows;
		}
	}
}
