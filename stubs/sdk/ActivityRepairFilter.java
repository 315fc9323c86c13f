// Stands in for the FIT SDK file ActivityRepairFilter.java.
