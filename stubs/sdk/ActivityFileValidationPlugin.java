// Stands in for the FIT SDK file ActivityFileValidationPlugin.java.
