// Stands in for the FIT SDK file ActivityRepairTool.java.
