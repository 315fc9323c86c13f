// Stands in for the FIT SDK file ActivityFileValidationExample.java.
