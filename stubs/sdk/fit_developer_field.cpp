// Stands in for the FIT SDK file fit_developer_field.cpp.
