// Stands in for the FIT SDK file CSVTool.java.
